/*
 * Cooldown skill that announces a boss ultra on begin, then on deploy summons m_numberToSummon
 * creeps at the boss room's beholder spawn points.
 */
using UnityEngine;

public class CBeholderUltra : CCooldownSkill2
{
    public GameObject m_creepToSummon;
    public int m_numberToSummon = 4;
    public float m_centerDistance = 25.0f;

	public CBeholderUltra()
	{
	}

    protected override void OnBegin()
    {
        base.OnBegin();
        CGameEventEngine.StaticTriggerEvent(EGameEvent.BOSS_ULTRA_DEPLOY);
    }

    protected override void OnDeploy()
	{
		base.OnDeploy();

        Transform[] pos = GetComponent<CDMCommanderFrag>().GetBossRoom().GetComponent<CDMBeholderBossRoom>().m_beholderSpawnPos;
        for (int i = 0; i < m_numberToSummon; ++i)
        {
            // Spawn points are reused in turn, so with 4 creeps and 3 points the indices run 0, 1,
            // 2, 0.
            Vector3 spawnPos = pos[i % pos.Length].position;

            CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.MINI_BOSS_CREEP, m_creepToSummon, spawnPos, Quaternion.identity);
        }
	}
}
