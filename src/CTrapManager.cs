/*
 * For each anchor in m_random, picks one of this object's children at random and has its
 * CTrapModule build its traps under that anchor. The same child can be picked for several anchors.
 * SaveModule deactivates m_actualModule and clears the reference.
 */
using UnityEngine;
using System.Collections.Generic;

public class CTrapManager : CCriticalComponent {

    #region public variables

    public List<GameObject> m_traps;
    public GameObject[] m_random;
    [HideInInspector]
    public GameObject m_actualModule;

    #endregion

    #region public mehods

    public void SaveModule()
    {
        m_actualModule.SetActiveRecursively(false);
        m_actualModule = null;
    }

    public void RandomModule()
    {
        foreach (GameObject p in m_random)
        {
            // The integer Range excludes its top value, so any child can be chosen.
            int childIndex = Random.Range(0, transform.GetChildCount());
            GameObject child = transform.GetChild(childIndex).gameObject;
            // Every child needs a CTrapModule, because the result is used without a check.
            CTrapModule module = child.GetComponent<CTrapModule>();
            
            module.IntantiateModule(p.transform);
        }
    }
    #endregion
}
