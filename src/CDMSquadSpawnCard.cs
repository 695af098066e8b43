/*
 * Card that spawns a squad of a monster prefab in a square formation at the cursor, mixes in a
 * capped number of secondary monsters, and classifies itself by the prefab's actor type. Use first
 * checks the cursor spot using the prefab's controller radius. It then sizes the squad from the
 * caster's evil tier and trait. Each member spawns at its formation slot, or at the formation
 * center if that slot is blocked.
 */
using UnityEngine;

public class CDMSquadSpawnCard : CDMCard, IRangedFeedbackCard
{
    public GameObject m_monsterPrefab;
    public GameObject m_secondaryMonster;
    public int[] m_squadSizePerTier;
    public int m_countToSecondary = 3;
    public int m_secondaryMax = 1;

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        // Clearance falls back to 3 when the prefab has no CharacterController.
        CharacterController cc = m_monsterPrefab.GetComponent<CharacterController>();
        float clearanceRadius = 3;
        if (cc)
            clearanceRadius = cc.radius;

        if (!CUnityUtils.IsValidPosition(cursor.transform.position, clearanceRadius))
            return false;
        
        int squadSize = 1;
        int tier = source.m_evilSystem.GetActualTier();
        // Tiers beyond the array keep the squad at one monster: with sizes {2,4,6}, tier 1 gives 4
        // and tier 3 gives 1.
        if (m_squadSizePerTier.Length > tier)
        {
            squadSize = m_squadSizePerTier[tier];
        }

        
        // The hordes trait scales by 1.5 and truncates, so 5 becomes 7.
        if (source.GetDMTrait() == EDMTrait.MM_HORDES)
        {
            squadSize = (int)((float)squadSize * 1.5f);
        }

        GameObject spawned = null;

        // The loop below indexes m_positions up to squadSize - 1, so the formation must supply
        // that many slots.
        CMonsterFormation formation = CDMMain.GetDMModule<CDMMain>().GenerateFormation(EMonsterFormations.SQUARE, cursor.transform.position, squadSize, 5);

        int secondaryCount = 0;

        for (int i = 0; i < squadSize; i++)
        {
            GameObject espawn = m_monsterPrefab;
            
            // Every (m_countToSecondary+1)-th member is a secondary until m_secondaryMax is
            // reached. With 3 and 1, only i = 3, the fourth member, is secondary.
            if (m_secondaryMonster != null && ((i+1) % (m_countToSecondary+1)) == 0 && secondaryCount < m_secondaryMax)
            {
                espawn = m_secondaryMonster;
                secondaryCount++;
            }
            
            if (CUnityUtils.IsValidPosition(formation.m_positions[i], clearanceRadius))
                spawned = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.DM_SQUAD, espawn, formation.m_positions[i], Quaternion.identity);
            else
                spawned = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.DM_SQUAD, espawn, formation.GetCenterPos(), Quaternion.identity);
        }

        return true;
    }

    /// <summary>
    /// Only spawner-type cards report a radius, which is the prefab's idle distance, so such
    /// prefabs must carry CIdleEnemy; every other card gives 0.
    /// </summary>
    public float GetRadius()
    {
        if (GetCardType() == ECardType.SPAWNER)
            return m_monsterPrefab.GetComponent<CIdleEnemy>().m_idleDistance;
        return 0;
    }

    public override string ToString()
    {
        return m_monsterPrefab.name;
    }

    

    /// <summary>
    /// Spawners are checked first; a prefab with no CActor at all counts as SPECIAL, the same as a
    /// special enemy.
    /// </summary>
    public override ECardType GetCardType()
    {
        if (m_monsterPrefab == null)
            return ECardType.NONE;

        CActor act = m_monsterPrefab.GetComponent<CActor>();
        if (act is CSpawnerActor)
            return ECardType.SPAWNER;

        if (act == null || act is CSpecialEnemyActor)
            return ECardType.SPECIAL;
        

        return ECardType.MONSTER;
    }


}
