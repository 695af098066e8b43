/*
 * Spawns the configured prefab as a mini-boss creep at the spawn marker and, when it has a
 * CTreantActor, gives its CTreantLogUltra the m_treantUltraPos transform.
 */
using UnityEngine;

public class CDMBossSpawner : CDMModule
{

    public GameObject m_prefab;
    public GameObject m_spawnPosition;
    public GameObject m_treantUltraPos;


    public void Summon()
    {
        GameObject go = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.MINI_BOSS, m_prefab, m_spawnPosition.transform.position, m_spawnPosition.transform.rotation);
        CTreantActor treant;
        if(treant = go.GetComponent<CTreantActor>())
        {
            treant.GetComponent<CTreantLogUltra>().m_position = m_treantUltraPos.transform;
        }
    }
}
