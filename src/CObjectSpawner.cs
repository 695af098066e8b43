/*
 * On the owning client, spawns a random prefab from m_prefab at a floor point within m_radius.
 * This happens whenever the timer passes m_timeToInstantiate and fewer than m_maxChilds tracked
 * instances exist. It may disable itself after one spawn or destroy its own object. With
 * m_shouldClean set, it destroys every tracked instance once the timer passes m_timeToClean.
 */
using System.Collections.Generic;

using UnityEngine;

public class CObjectSpawner : CCriticalComponent {
    public GameObject[] m_prefab;
    public float m_timeToInstantiate;
    public bool m_onlyOnce = true;
    public float m_radius;
    public int m_maxChilds;
    public bool m_destroyOnInstantiate = true;
    public float m_timeToClean;
    public bool m_shouldClean;

    private List<GameObject> m_childs = new List<GameObject>();
    private float m_timer;

    void Update() {
        if (!CNetwork.IsMine(gameObject))
        {
            return;
        }
        if(m_shouldClean && m_timer > m_timeToClean) {
            for(int i = m_childs.Count - 1; i >= 0; i--) {
                if(m_childs[i])
                    CNetwork.Destroy(m_childs[i]);
            }
        }

        for(int i = m_childs.Count - 1; i >= 0; i--) {
            if(!m_childs[i]) {
                // A slot freed from a full list restarts the timer, so the replacement waits a
                // full m_timeToInstantiate.
                if(m_childs.Count >= m_maxChilds) {
                    m_timer = 0;
                }
                m_childs.RemoveAt(i);
            }
        }

        m_timer += Time.deltaTime;
        if(m_timer > m_timeToInstantiate && m_childs.Count < m_maxChilds) {
            m_childs.Add((GameObject)CNetwork.Instantiate(m_prefab[Random.Range(0, m_prefab.Length)], 
                CUnityUtils.ProjectOnFloor(transform.position + Random.insideUnitSphere * m_radius + Vector3.up * m_radius * 2),
                Quaternion.identity) );
            if(m_onlyOnce) {
                enabled = false;
            }
            else {
                m_timer = 0;
            }
            if(m_destroyOnInstantiate) {
                CNetwork.Destroy(gameObject);
            }
        }
    }
}
