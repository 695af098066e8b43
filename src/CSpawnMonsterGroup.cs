/*
 * On trigger, collects the CActor subclass types of m_creeps and asks CDMMain to spawn a group of
 * them within m_spawnBudget at a random child of m_spawnPoints. Spawned actors are tracked, and
 * Update drops destroyed or dead ones. The event is started while any remain and finished once
 * none do.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns a specific armytype around a position
/// </summary>
public class CSpawnMonsterGroup : CTimeLineEvent
{
    public Transform m_spawnPoints;

    public int m_spawnBudget;
    public GameObject[] m_creeps;

    List<CActor> m_monsters = new List<CActor>();

    public override bool EventStarted()
    {
        return m_monsters.Count > 0;
    }

    public override bool EventFinished()
    {
        return m_monsters.Count == 0;
    }

    void Update()
    {
        for (int i = m_monsters.Count-1; i >= 0 ; --i)
        {
            // Unity's null check also catches destroyed actors, and any spawned object without a
            // CActor enters the list as null and is dropped here.
            if (m_monsters[i] == null || m_monsters[i].IsDead())
            {
                m_monsters.RemoveAt(i);
            }
        }
    }

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        Vector3 spawnPosition = m_spawnPoints.GetChild(UnityEngine.Random.Range(0, m_spawnPoints.GetChildCount())).position;

        List<Type> components = new List<Type>();
        for (int i = 0; i < m_creeps.Length; ++i)
        {
            // Prefabs without a CActor contribute no type.
            CActor creepActor = m_creeps[i].GetComponent<CActor>();
            if (creepActor)
            {
               // GetType gives the runtime subclass, not CActor.
               components.Add(creepActor.GetType());
            }
        }

        List<GameObject> spawned = CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(components, ESpawnOrigin.SUMMON, spawnPosition, m_spawnBudget, 0);
        for (int i = 0; i < spawned.Count; ++i)
        {
            m_monsters.Add(spawned[i].GetComponent<CActor>());
        }
    }
}
