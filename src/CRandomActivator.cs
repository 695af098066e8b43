/*
 * At start, activates m_numberOfObjects random inactive entries of m_objects, redrawing whenever
 * it picks an active one; the loop only ends if that many are inactive.
 */
using UnityEngine;

public class CRandomActivator : CCriticalComponent {

    public GameObject[] m_objects;
    public int m_numberOfObjects = 2;

    void Start() {
        for(int i = 0; i < m_numberOfObjects; i++) {
            int n = Random.Range(0, m_objects.Length);
            if(m_objects[n].active) {
                i--; continue;
            }
            else {
                m_objects[n].SetActiveRecursively(true);
            }
        }
    }

}
