/*
 * Summons one monster from m_monsterPrefab near the cursor. First it checks the cursor position
 * against the prefab's collision radius. It asks for a one-slot square formation there. The creep
 * spawns at the formation's first slot if that slot is valid, else at the formation centre,
 * followed by an effect. GetRadius reports the prefab's idle distance, and ToString reports its
 * name.
 */
using UnityEngine;

public class CDMSpellDiscountSpawner : CDMSpellCard, IRangedFeedbackCard
{
    public GameObject m_monsterPrefab;

    public CDMSpellDiscountSpawner()
    {

    }
    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CharacterController charControl = m_monsterPrefab.GetComponent <CharacterController>();
        // 3.0 is used when the prefab has no CharacterController to supply a radius.
        float charControlRadius = 3.0f;

        if (charControl)
        {
            charControlRadius = charControl.radius;
        }

        // An invalid cursor position stops the cast before anything is spawned.
        if (!cursor.transform.position.IsValidPosition(charControlRadius))
        {
            return false;
        }

        GameObject lMonsterToBeCreated = null;
        CMonsterFormation monsterFormation = CDMMain.GetDMModule<CDMMain>().GenerateFormation(EMonsterFormations.SQUARE, cursor.transform.position, 1, 5.0f);
        GameObject lPrefabToUse = m_monsterPrefab;

        if(monsterFormation.m_positions[0].IsValidPosition(charControlRadius))
        {
            lMonsterToBeCreated = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.DM_SQUAD, lPrefabToUse, monsterFormation.m_positions[0], Quaternion.identity);
        }
        else
        {
            // The centre position is not checked again before spawning.
            lMonsterToBeCreated = CDMMain.GetDMModule<CDMMain>().SpawnCreep(ESpawnOrigin.DM_SQUAD, lPrefabToUse, monsterFormation.GetCenterPos(), Quaternion.identity);
        }

        CFxManager.StaticPlay("Enemies/Spawner/DISCOUNT_SPELL", cursor.transform.position);
        return true;
    }

    public float GetRadius()
    {
        return m_monsterPrefab.GetComponent<CIdleEnemy>().m_idleDistance;
    }

    public override string ToString()
    {
        return m_monsterPrefab.name;
    }
}
