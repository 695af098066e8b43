using System;
using UnityEngine;

/// <summary>
/// Spawn a monster group around a random adjacent of the main brush. (Build only)
/// </summary>
[AddComponentMenu("TimeLine/Gameplay/SpawnMonstersOnAdjacent")]
public class CSpawnMonstersOnAdjacent : CTimeLineEvent
{
    public float m_specialChance;
    public int m_minBudget;
    public int m_maxBudget;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // With int arguments the upper bound is excluded, so the budget ranges from m_minBudget to
        // m_maxBudget minus one.
        CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.SQUAD, CDMMain.GetDMModule<CDMBrushGraph>().GetPositionToSpawn(), UnityEngine.Random.Range(m_minBudget, m_maxBudget), m_specialChance);
    }
}
