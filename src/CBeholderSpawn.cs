/*
 * Cooldown skill that, on deploy, spawns m_monsterCount creeps. Each is a random prefab from
 * m_specialBeholders, placed at a valid point within m_radius of the boss.
 */
using UnityEngine;

public class CBeholderSpawn : CCooldownSkill2
{
    public float m_radius;
    public GameObject[] m_specialBeholders;
    public int m_monsterCount = 1;

    public CBeholderSpawn()
    {
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        for (int i = 0; i < m_monsterCount; ++i)
        {
            Vector3 spawnPos = CUnityUtils.GetValidyPositionInSphere(transform.position, m_radius);
            // A zero vector is taken to mean no valid point was found, and the boss's own position
            // is used instead.
            if (spawnPos == Vector3.zero)
            {
                spawnPos = transform.position;
            }

            CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.MINI_BOSS_CREEP, m_specialBeholders[Random.Range(0, m_specialBeholders.Length)], spawnPos, Quaternion.identity);
        }
    }

    public override bool CanUse()
    {
        return base.CanUse() && m_specialBeholders.Length > 0;
    }
}
