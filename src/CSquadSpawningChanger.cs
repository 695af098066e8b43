/*
 * Copies the inspector values below into the squad spawner module, each through a helper that
 * records the old value for Unapply. The values are applied in the order listed in Apply, with the
 * spawn points changed last and only when assigned.
 */
using UnityEngine;

//Designer Change para a criação de squads
public class CSquadSpawningChanger : CDesignChanger
{
    public bool m_cameraRestrict;
    public float m_specialChance = 0.25f;
    public float m_squadSpawnTime = 10.0f;
    public float m_squadReinforcementTime = 10.0f;
    public int m_squadSlotsMin = 8;
    public int m_squadSlotsMax = 12;
    public int m_spawnTickets;
    public int m_forceSpecial;
    public int m_maxSpecials;
    public int m_maxSquads = 2;
    public GameObject m_spawnPoints;

    protected override void Apply(GameObject caller)
    {
        SetSquadSpecialChance(m_specialChance);
        SetSquadCameraRestrict(m_cameraRestrict);
        SetSquadMinAndMaxSlots(m_squadSlotsMin, m_squadSlotsMax);
        SetSquadsMaxCount(m_maxSquads);
        SetSquadsSpawnTickets(m_spawnTickets);
        SetSquadsReiforcementTime(m_squadReinforcementTime);
        SetSquadsSpawnTime(m_squadSpawnTime);
        SetSquadForceSpecial(m_forceSpecial);
        SetSquadMaxSpecials(m_maxSpecials);

        // With no points object assigned, the module keeps its current points and no callback is
        // recorded for them.
        if (m_spawnPoints != null)
        {
            SetSquadSpawnPoints(m_spawnPoints);
        }
    }
}
