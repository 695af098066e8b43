/*
 * Sets up a boss level. On start it configures the squad spawner from the inspector values and, if
 * a boss prefab is assigned, summons the boss at the spawn position. When the boss-death game
 * event fires, it clears the remaining monsters and, after a delay, spawns a super chest at each
 * chest position. The callback is registered in Awake, so it is in place before Start runs.
 */
using UnityEngine;

public class CBossLevelSettings : CCriticalComponent
{
    // Boss settings:
    public GameObject m_bossPrefab;
    public GameObject m_bossSpawnPosition;
    
    // Minions settings:
    public GameObject m_spawnPoints;
    public int m_squadBudget = 25;
    public int m_squadsPerWave = 2;

    // Chest:
    public GameObject m_bossChest;
    public GameObject[] m_bossChestPositions;

    private void Awake()
    {
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BOSS_DEATH, Chests);
    }

    private void Start()
    {
        CDMSquadSpawner lSquadSpawner = CDMMain.GetDMModule<CDMSquadSpawner>();
        lSquadSpawner.SetSpawnPoints(m_spawnPoints);
        lSquadSpawner.m_spawning = true;
        lSquadSpawner.m_squadSpawnTime = 2f;
        lSquadSpawner.m_specialChance = 0f;
        // Min and max slots both take the budget, so the spawner's slot range collapses to a
        // single value (25 by default).
        lSquadSpawner.m_squadSlotsMin = lSquadSpawner.m_squadSlotsMax = m_squadBudget;
        // With the default of 2 squads per wave, this allows 4 squads.
        lSquadSpawner.m_maxSquads = m_squadsPerWave*2;

        if (m_bossPrefab)
        {
            CDMBossSpawner bossSpawner = CDMMain.GetDMModule<CDMBossSpawner>();
            bossSpawner.m_spawnPosition = m_bossSpawnPosition;
            bossSpawner.m_prefab = m_bossPrefab;
            bossSpawner.Summon();
        }
        
    }

    void Chests(EGameEvent id, object[] data)
    {
        // Only the presence of the chest reference is checked here; the chest that spawns comes
        // from the game director.
        if (!m_bossChest)
        {
            return;
        }
        CGameplayUtilities.KillAllMonsters(true);
        // The chests appear after a 3-second delay passed to CallAsync, once at each listed
        // position.
        CallAsync(3f, delegate()
        {
            for (int i = 0; i < m_bossChestPositions.Length; i++)
            {
                CGameDirector.GetInstance().SpawnSuperChest(m_bossChestPositions[i].transform);
            }
        });
    }
}
