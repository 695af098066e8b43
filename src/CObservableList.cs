/*
 * Wraps a private List<T>. Reads, searches, copying and enumeration pass straight through to it.
 * Each change is made on the inner list first and only then raised, so a handler already sees the
 * list in its new state. A change that throws, such as one with a bad index, raises nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A list that raises an event for every change: ItemAdded on Add and Insert, ItemRemoved on Remove
/// and RemoveAt, ListChanged when an index is set, and ListCleared on Clear. The source of every
/// event is the list itself.
/// </summary>
public class CObservableList<T> : IList<T>
{
    public class ListChangedEventArgs : EventArgs
    {
        public T item;

        public ListChangedEventArgs(T item)
        {
            this.item = item;
        }
    }

    public delegate void ItemAddedEventHandler(object source, ListChangedEventArgs e);
    public delegate void ItemRemovedEventHandler(object source, ListChangedEventArgs e);
    public delegate void ListChangedEventHandler(object source, ListChangedEventArgs e);
    public delegate void ListClearedEventHandler(object source, EventArgs e);

    public event ItemAddedEventHandler ItemAdded;
    public event ItemRemovedEventHandler ItemRemoved;
    public event ListChangedEventHandler ListChanged;
    public event ListClearedEventHandler ListCleared;

    private List<T> m_list = new List<T>();

    public T this[int index]
    {
        get
        {
            return m_list[index];
        }
        set
        {
            // The event carries only the new value, not the index or the item it replaced.
            m_list[index] = value;
            if (ListChanged != null)
            {
                ListChanged(this, new ListChangedEventArgs(value));
            }
        }
    }

    public int Count
    {
        get
        {
            return m_list.Count;
        }
    }

    public bool IsReadOnly
    {
        get
        {
            return false;
        }
    }

    public void Add(T item)
    {
        m_list.Add(item);
        if (ItemAdded != null)
        {
            ItemAdded(this, new ListChangedEventArgs(item));
        }
    }

    public void Insert(int index, T item)
    {
        m_list.Insert(index, item);
        // Insert raises the same event as Add and gives no index, so handlers can't tell an insert
        // from an append.
        if (ItemAdded != null)
        {
            ItemAdded(this, new ListChangedEventArgs(item));
        }
    }

    /// <summary>
    /// Raises ItemRemoved only when the item was in the list.
    /// </summary>
    public bool Remove(T item)
    {
        // List.Remove drops only the first equal item, so when the list holds duplicates the
        // others stay.
        if (!m_list.Remove(item))
        {
            return false;
        }
        if (ItemRemoved != null)
        {
            ItemRemoved(this, new ListChangedEventArgs(item));
        }
        return true;
    }

    public void RemoveAt(int index)
    {
        // The item is read before removal so the event can carry it; an out-of-range index throws
        // here, before anything changes.
        T item = m_list[index];
        m_list.RemoveAt(index);
        if (ItemRemoved != null)
        {
            ItemRemoved(this, new ListChangedEventArgs(item));
        }
    }

    public void Clear()
    {
        // The event carries no items, and it is raised even when the list was already empty.
        m_list.Clear();
        if (ListCleared != null)
        {
            ListCleared(this, EventArgs.Empty);
        }
    }

    public int IndexOf(T item)
    {
        return m_list.IndexOf(item);
    }

    public bool Contains(T item)
    {
        return m_list.Contains(item);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
        m_list.CopyTo(array, arrayIndex);
    }

    public IEnumerator<T> GetEnumerator()
    {
        // Changing the list while enumerating it makes the List enumerator throw on its next move.
        return m_list.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return m_list.GetEnumerator();
    }
}
