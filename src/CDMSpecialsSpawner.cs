/*
 * Periodically spawns a special-creep group at a brush-graph position, on the server only. Update
 * adds frame time only while CDMMain allows more specials under m_globalMaxSpecials. It spawns
 * once that time passes a random cooldown between m_minCooldown and m_maxCooldown, and
 * ResetCooldown restarts both the time and the cooldown. START_HOLY_SHIT saves the enabled state
 * and disables the component, and END_HOLY_SHIT restores that state. CDMMiniBossSpawner also
 * toggles the component and calls ResetCooldown.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMSpecialsSpawner : CDMModule
{
    List<GameObject> m_specials;
    private float m_count;
    private float m_cooldown;

    public float m_minCooldown;
    public float m_maxCooldown;
    public int m_minSquadBudget;
    public int m_maxSquadBudget;

    public int m_globalMaxSpecials;

    private bool m_beforeHS;

    private void Start()
    {
        m_cooldown = Random.Range(m_minCooldown, m_maxCooldown);

        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.START_HOLY_SHIT, StartHolyShit);
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.END_HOLY_SHIT, EndHolyShit);
    }

    public void InitializeSpecialList()
    {
        m_specials = new List<GameObject>();
        m_specials.AddRange(CDMMain.GetDMModule<CDMMain>().GetSpecialCreepPrefabs());
    }

	private void Update()
	{
        if (CNetwork.IsServer() == false)
        {
            return;
        }

        CDMMain dmMain = CDMMain.GetDMModule<CDMMain>();
        if (dmMain == null)
        {
            return;
        }

        if (dmMain.CanSpawnSpecials(m_globalMaxSpecials))
        {
            m_count += Time.deltaTime;

            if (m_count > m_cooldown)
            {
                Vector3 pos = CDMMain.GetDMModule<CDMBrushGraph>().GetPositionToSpawn();
                // Vector3.zero means no position was found; the count stays past the cooldown, so
                // the spawn is retried on the next frame.
                if (pos != Vector3.zero)
                {
                    CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.SPECIAL_SPAWNING, pos, Random.Range(m_minSquadBudget, m_maxSquadBudget), 1f);
                    ResetCooldown();
                }
            }
        }
	}

    void StartHolyShit(EGameEvent id, params object[] data)
    {
        m_beforeHS = this.enabled;
        this.enabled = false;
    }

    void EndHolyShit(EGameEvent id, params object[] data)
    {
        this.enabled = m_beforeHS;
    }

    public void ResetCooldown()
    {
        m_count = 0;
        m_cooldown = Random.Range(m_minCooldown, m_maxCooldown);
    }
}
