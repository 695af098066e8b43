using UnityEngine;

/// <summary>
/// A squadspawner that maintans squads
/// </summary>
[AddComponentMenu("TimeLine/Gameplay/SpawnSquad")]
public class CSpawnSquadEvent : CTimeLineEvent 
{
    /// <summary>
    /// These settings mirror CDMSquadSpawner fields and are copied to it only when Trigger runs.
    /// </summary>
    public bool m_cameraRestrict;
    public int m_spawnTickets;
    public int m_specialTickets;
    public int m_maxSpecials;
    public float m_squadSpawnTime = 10;
    public float m_squadReinforcementTime = 10;
    public int m_squadSlotsMin = 8;
    public int m_squadSlotsMax = 12;
    public int m_maxSquads = 2;
    public float m_specialChance = 0.25f;

    public GameObject m_spawnPoints;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        CDMSquadSpawner ds = CDMMain.GetDMModule<CDMSquadSpawner>();
        ds.m_spawning = true;
        ds.m_cameraRestricted = m_cameraRestrict;
        ds.m_squadSpawnTime = m_squadSpawnTime;
        ds.m_squadReinforcementTime = m_squadReinforcementTime;
        ds.m_squadSlotsMin = m_squadSlotsMin;
        ds.m_squadSlotsMax = m_squadSlotsMax;
        // Tickets go through setter methods, while the other settings are written directly to
        // fields.
        ds.ChangeSpawnTickets(m_spawnTickets);
        ds.m_maxSquads = m_maxSquads;
        ds.m_specialChance = m_specialChance;
        ds.SetSpecialsTickets(m_specialTickets);
        ds.m_maxSpecials = m_maxSpecials;

        // Without m_spawnPoints, the module keeps whatever spawn points it already had.
        if (m_spawnPoints)
        {
            ds.SetSpawnPoints(m_spawnPoints);
        }
    }

    public override bool EventStarted()
    {
        // Started and finished are exact complements. With 0 tickets and 1 squad, the event is
        // started and not finished.
        return CDMMain.GetDMModule<CDMSquadSpawner>().GetSpawnTickets() > 0 || CDMMain.GetDMModule<CDMSquadSpawner>().GetSquadCount() > 0;
        
    }

    public override bool EventFinished()
    {
        return CDMMain.GetDMModule<CDMSquadSpawner>().GetSquadCount() <= 0 && CDMMain.GetDMModule<CDMSquadSpawner>().GetSpawnTickets() <= 0;
    }
}
