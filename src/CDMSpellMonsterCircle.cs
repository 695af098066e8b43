/*
 * Places m_monsterCount creeps of a single randomly chosen prefab in a ring of m_circleRadius
 * around the cursor. Each creep faces the centre. With the default of 8, the creeps are 45 degrees
 * apart.
 */
using UnityEngine;

public class CDMSpellMonsterCircle : CDMSpellCard
{
    public int m_monsterCount = 8;

    public float m_circleRadius = 10.0f;
    public CDMSpellMonsterCircle() { }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject monsterPrefab = CDMMain.GetDMModule<CDMMain>().GetRandomCreepPrefab(false);
        float asAngleBetween = 360.0f / m_monsterCount;
        float asCurrentAngle = 0.0f;

        for (int asIndex = 0; asIndex < m_monsterCount; ++asIndex)
        {
            //generate position
            Vector3 asOffset = cursor.transform.position + Quaternion.Euler(0.0f, asCurrentAngle, 0.0f) * Vector3.forward * m_circleRadius;

            // A ring position exactly at the world origin is skipped, and the angle still
            // advances.
            if (asOffset != Vector3.zero)
			{
                CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.SUMMON, monsterPrefab, asOffset, Quaternion.LookRotation(cursor.transform.position - asOffset));
			}

            asCurrentAngle += asAngleBetween;
        }

        return true;
    }
}
