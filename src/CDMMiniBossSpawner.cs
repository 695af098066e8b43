/*
 * Spawns a mini boss with an escort and keeps reinforcing it until it dies. Generate places the
 * boss at a brush-graph position with m_hordeNumberOfSquads creep groups around it, sets m_isOn
 * and disables CDMSpecialsSpawner. It returns false when it gets no position or no actor. While
 * the boss lives, Update sends reinforcements every m_reinforceCooldown seconds. Once the boss is
 * gone, Update re-enables the specials spawner, resets its cooldown and calls
 * CDMBrain.FinishHolyShit.
 */
using UnityEngine;

public class CDMMiniBossSpawner : CDMModule, IGenerateHolyShit
{
    public GameObject m_miniBossPrefab;
    public float m_reinforceCooldown = 45;
    public int m_hordeNumberOfSquads;
    public int m_hordeSlotsMin;
    public int m_hordeSlotsMax;
    private float m_count;
    private bool m_isOn;

    private CActor m_miniBoss;

	private void Update()
	{
        if(m_isOn == true)
        {
            if (m_miniBoss == null || m_miniBoss.IsDead() == true)
            {
                m_isOn = false;
                CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = true;
                CDMMain.GetDMModule<CDMSpecialsSpawner>().ResetCooldown();
                CDMMain.GetDMModule<CDMBrain>().FinishHolyShit();
            }
            else
            {
                m_count += Time.deltaTime;

                if (m_count > m_reinforceCooldown)
                {
                    // Reinforcements use half the squad count and half the slot bounds, with
                    // integer division: 5 squads and slots 4 to 9 give 2 groups sized by Range(2,
                    // 4), so each group gets 2 or 3 slots.
                    for (int i = 0; i < m_hordeNumberOfSquads / 2; i++)
                    {
                        CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.MINI_BOSS_CREEP, m_miniBoss.transform.position, Random.Range(m_hordeSlotsMin / 2, m_hordeSlotsMax / 2), 0f);
                    }

                    m_count = 0;
                }
            }
        }
	}

    public bool Generate()
    {
        Vector3 pos = CDMMain.GetDMModule<CDMBrushGraph>().GetPositionToSpawn();

        if (pos != Vector3.zero)
        {
            GameObject spawnedLoc = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.MINI_BOSS, m_miniBossPrefab, pos, Quaternion.identity);

            if (spawnedLoc)
            {
                m_miniBoss = spawnedLoc.GetComponent<CActor>();
                if (m_miniBoss)
                {
                    for (int i = 0; i < m_hordeNumberOfSquads; i++)
                    {
                        CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.MINI_BOSS_CREEP, pos + Random.insideUnitSphere * 3, Random.Range(m_hordeSlotsMin, m_hordeSlotsMax), 0f);
                    }

                    m_isOn = true;
                    CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = false;
                    return true;
                }
            }
        }

        return false;
    }
}
