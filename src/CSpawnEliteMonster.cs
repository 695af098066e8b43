/*
 * Has the elite spawner module generate m_creep at a random child of m_spawnPoints, and reports
 * start and finish from whether that module has an elite active.
 */
using System;
using UnityEngine;

/// <summary>
/// Spawn elite monsters based on current budget
/// </summary>
public class CSpawnEliteMonster : CTimeLineEvent 
{
    public Transform m_spawnPoints;
    public GameObject m_creep;

    public override bool EventStarted()
    {
        return CDMMain.GetDMModule<CDMEliteSpawner>().IsEliteOn();
    }

    public override bool EventFinished()
    {
        return !CDMMain.GetDMModule<CDMEliteSpawner>().IsEliteOn();
    }

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // The integer Random.Range excludes the maximum, so any child index can be picked.
        Vector3 spawnPosition = m_spawnPoints.GetChild(UnityEngine.Random.Range(0, m_spawnPoints.GetChildCount())).position;
        int squadOriginal = CDMMain.GetDMModule<CDMEliteSpawner>().m_numberOfSquads;

        // m_numberOfSquads is zeroed only around Generate and restored afterwards, which leaves
        // the module's own setting unchanged.
        CDMMain.GetDMModule<CDMEliteSpawner>().m_numberOfSquads = 0;
        CDMMain.GetDMModule<CDMEliteSpawner>().Generate(spawnPosition, m_creep);
        CDMMain.GetDMModule<CDMEliteSpawner>().m_numberOfSquads = squadOriginal;
    }
}
