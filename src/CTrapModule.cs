/*
 * Records pairs of a trap prefab and a placed object, then rebuilds the set elsewhere.
 * IntantiateModule instantiates each prefab under the given parent and copies the placed object's
 * local position and rotation. Because of ExecuteInEditMode, Awake also prepares the list in the
 * editor.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class CTrapModule : CCriticalComponent
{
    #region private variables

    private List<CTrapInfo> m_trapsInfo;

    #endregion variables

    #region unity methods

    void Awake()
    {
        // The list is created only when absent, so one that already exists is kept.
        if(m_trapsInfo == null)
        {
            m_trapsInfo = new List<CTrapInfo>();
        }
    }
    
    #endregion unity methods

    #region public methods

    public void AddTrap(GameObject prefab,GameObject obj)
    {
        m_trapsInfo.Add(new CTrapInfo(prefab,obj));
    }

    public void IntantiateModule(Transform t)
    {
        // Walks the list backwards, so instances are created last-added first.
        for (int i = m_trapsInfo.Count-1; i >= 0; i--)
        {
            GameObject trap = (GameObject)Instantiate(m_trapsInfo[i].m_prefab);
            trap.transform.parent = t;
            // Copying the local pose places each trap relative to t as the placed object sits
            // relative to its own parent.
            trap.transform.localPosition = m_trapsInfo[i].m_object.transform.localPosition;
            trap.transform.localRotation = m_trapsInfo[i].m_object.transform.localRotation;
        }
    }

    #endregion public methods

    #region private classes

    /// <summary>
    /// Pairs the prefab to clone with the object whose local pose it copies.
    /// </summary>
    public class CTrapInfo
    {
        public GameObject m_prefab;
        public GameObject m_object;

        public CTrapInfo(GameObject prefab,GameObject obj)
        {
            m_prefab = prefab;
            m_object = obj;
        }

    }

    #endregion private classes

}
