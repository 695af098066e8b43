/*
 * Implements IDictionary by forwarding every member to an inner Dictionary. It writes to Unity's
 * debug log on construction and on each mutating call (Add, Remove, indexer set, Clear), while
 * reads pass through silently. That lets it stand in wherever an IDictionary is expected and trace
 * when the contents change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

class CInstrumentendDicitonary<T, K> : IDictionary<T, K>
{
    /// <summary>
    /// Starts empty; the copying constructor replaces it with a fresh copy, so later changes to the
    /// source dictionary do not show up here.
    /// </summary>
    IDictionary<T, K> m_internalDict = new Dictionary<T, K>();
    public CInstrumentendDicitonary(IDictionary<T, K> other)
    {
        Debug.Log("CInstrumentendDicitonary: Created from other");
        // A null source throws ArgumentNullException from the Dictionary constructor.
        m_internalDict = new Dictionary<T, K>(other);
    }

    public CInstrumentendDicitonary()
    {
        Debug.Log("CInstrumentendDicitonary: EmptyCreation");
    }

    #region IDictionary<T,K> Members

    public bool ContainsKey(T key)
    {
        return m_internalDict.ContainsKey(key);
    }

    public void Add(T key, K value)
    {
        Debug.Log("CInstrumentendDicitonary: Add");
        m_internalDict.Add(key, value);
    }

    public bool Remove(T key)
    {
        Debug.Log("CInstrumentendDicitonary: Remove");
        return m_internalDict.Remove(key);
    }

    public bool TryGetValue(T key, out K value)
    {
        return m_internalDict.TryGetValue(key, out value);
    }

    public K this[T key]
    {
        get
        {
            // Reads are not logged; a missing key throws KeyNotFoundException from the inner
            // dictionary.
            return m_internalDict[key];
        }
        set
        {
            Debug.Log("CInstrumentendDicitonary: [](set)");
            // Setting an existing key overwrites its value, whereas Add with an existing key
            // throws.
            m_internalDict[key] = value;
        }
    }

    public ICollection<T> Keys
    {
        get { return m_internalDict.Keys; }
    }

    public ICollection<K> Values
    {
        get { return m_internalDict.Values; }
    }

    #endregion

    #region IDictionary<T,K> Members


    /// <summary>
    /// The generic enumerator is explicit and the non-generic one is public, so a foreach over this
    /// concrete type binds to the non-generic enumerator and yields object items.
    /// </summary>
    IEnumerator<KeyValuePair<T, K>> IEnumerable<KeyValuePair<T, K>>.GetEnumerator()
    {
        return m_internalDict.GetEnumerator();
    }

    #endregion

    #region IEnumerable Members

    public IEnumerator GetEnumerator()
    {
        return m_internalDict.GetEnumerator();
    }

    #endregion

    #region IDictionary<T,K> Members


    public void Add(KeyValuePair<T, K> item)
    {
        Debug.Log("CInstrumentendDicitonary: Add (kvp)");
        // The pair overloads go through the inner dictionary's ICollection interface.
        m_internalDict.Add(item);
    }

    public void Clear()
    {
        Debug.Log("CInstrumentendDicitonary: Clear");
        m_internalDict.Clear();
    }

    public bool Contains(KeyValuePair<T, K> item)
    {
        return m_internalDict.Contains(item);
    }

    public void CopyTo(KeyValuePair<T, K>[] array, int arrayIndex)
    {
        m_internalDict.CopyTo(array, arrayIndex);
    }

    public int Count
    {
        get { return m_internalDict.Count; }
    }

    public bool IsReadOnly
    {
        // A plain Dictionary reports false here.
        get { return m_internalDict.IsReadOnly; }
    }

    public bool Remove(KeyValuePair<T, K> item)
    {
        Debug.Log("CInstrumentendDicitonary: Remove (kvp)");
        return m_internalDict.Remove(item);
    }

    #endregion


}
