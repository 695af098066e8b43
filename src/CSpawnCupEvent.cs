/*
 * Timeline event that spawns m_cupCount cups over the network at children of m_spawnPoint, in the
 * order returned by CCriticalMath.BasicPermutation. For each cup, it rolls m_chanceToEmptyCup, and
 * a non-empty cup also gets a creep rider one unit forward with a CStatusInvincible built with 1f.
 */
using System;
using UnityEngine;

/// <summary>
/// Spawn a cup at each spawn point with a chance to spawn a rider on top of it
/// </summary>
public class CSpawnCupEvent :CTimeLineEvent
{
    public GameObject m_cupPrefab;
    public GameObject m_basicRider;
    public GameObject m_spawnPoint;
    /// <summary>
    /// Only the last spawned cup is kept, so start and finish depend on that cup alone.
    /// </summary>
    GameObject m_cup;
    public int m_cupCount = 1;

    public float m_chanceToEmptyCup = 0.3f;

    public override bool EventStarted()
    {
        return m_cup != null;
    }

    public override bool EventFinished()
    {
        return m_cup == null;
    }

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        int[] indexOrder = CCriticalMath.BasicPermutation(m_spawnPoint.transform.GetChildCount());
        
        for (int i = 0; i < m_cupCount; ++i)
        {
            // Wraps around the permutation, so 5 cups over 3 points use permutation slots 0, 1, 2,
            // 0, 1.
            Transform spawnPoint = m_spawnPoint.transform.GetChild(indexOrder[i % indexOrder.Length]);

            // Values below the chance mean an empty cup, so with 0.3 roughly three cups in ten get
            // no rider.
            bool empty = UnityEngine.Random.value < m_chanceToEmptyCup;
            m_cup = CNetwork.Instantiate(m_cupPrefab, spawnPoint.position, Quaternion.identity) as GameObject;

            if (!empty)
            {
                GameObject rider = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.SUMMON, m_basicRider, spawnPoint.position + Vector3.forward, Quaternion.identity);
                CActor riderActor = rider.GetComponent<CActor>();
                if (riderActor)
                {
                    riderActor.AddStatus(new CStatusInvincible(riderActor, 1f));
                }
            }
        }
    }
}
