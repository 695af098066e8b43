/*
 * Spawn network-instantiates one random prefab from m_objects at this position projected onto the
 * floor, and can parent it here; m_done ignores any later call.
 */
using UnityEngine;

/// <summary>
/// Escolhe um objeto da lista para criar
/// </summary>

public class CRandomInstantiator : CCriticalComponent
{
    public bool m_workOnStart;
    public bool m_parentOnInstantiate = true;
    bool m_done;
    public GameObject[] m_objects;
	
    void Start() {
        if( m_workOnStart ) {
            Spawn();
        }
    }
	
    public void Spawn() {
        if (m_done) {
            return;
        }
        // The integer Random.Range excludes its upper bound, so any index from 0 to Length-1 can
        // be chosen.
        GameObject go = CNetwork.Instantiate(m_objects[Random.Range(0, m_objects.Length)], CUnityUtils.ProjectOnFloor(transform.position), transform.rotation) as GameObject;
        if (m_parentOnInstantiate) {
            go.transform.parent = transform;
        }
        m_done = true;
    }
}
