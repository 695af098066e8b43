/*
 * Spawns m_count spawner prefabs over the network, each at a distinct random child of
 * m_spawnPoints until the children run out, and after that at the parent's position. A tenth of a
 * second later, it activates each one's CIdleEnemy. Spawned actors are tracked, and Update drops
 * dead ones. The event is started while any remain and finished once none do, and nothing spawns
 * when m_spawnPoints is unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Spawn spawners based on a number of spawns, if spawning points are available, the random will be based off them
/// </summary>
public class CSpawnSpawnerEvent : CTimeLineEvent 
{
    public int m_count;
    public GameObject m_spawnPoints;

    List<CActor> m_spawners = new List<CActor>();

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if (m_spawnPoints)
        {
            List<Transform> spawnPoints = new List<Transform>();
            for (int i = 0; i < m_spawnPoints.transform.GetChildCount(); ++i)
            {
                spawnPoints.Add(m_spawnPoints.transform.GetChild(i));
            }

            for (int i = 0; i < m_count; ++i)
            {
                Vector3 spawnPosition = m_spawnPoints.transform.position;

                if (spawnPoints.Count > 0)
                {
                    int index = UnityEngine.Random.Range(0, spawnPoints.Count);
                    spawnPosition = spawnPoints[index].position;
                    // Removing the chosen point prevents reuse. With 3 children and m_count 5,
                    // three distinct children are used, then two spawners go at the parent's
                    // position.
                    spawnPoints.RemoveAt(index);
                }

                GameObject spawner = CNetwork.Instantiate(CDMMain.GetDMModule<CDMMain>().m_spawnerPrefab, spawnPosition, Quaternion.identity) as GameObject;
                // The spawner variable is declared inside the loop body, so each delegate captures
                // its own spawner.
                CallAsync(0.1f, new AsyncOp(
                    delegate()
                    {
                        CIdleEnemy idle = spawner.GetComponent<CIdleEnemy>();
                        if (idle)
                        {
                            // Both calls run only if the spawned prefab has a CIdleEnemy.
                            idle.SetActive(true);
                            idle.Activate();
                        }
                    }
                ));

                m_spawners.Add(spawner.GetComponent<CActor>());
            }
        }
    }

    void Update()
    {
        for (int i = m_spawners.Count - 1; i >= 0; --i)
        {
            if (m_spawners[i].IsDead())
            {
                m_spawners.RemoveAt(i);
            }
        }
    }

    public override bool EventStarted()
    {
        return m_spawners.Count > 0;
    }

    public override bool EventFinished()
    {
        return m_spawners.Count <= 0;
    }
}
