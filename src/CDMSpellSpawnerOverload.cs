/*
 * Spell card that spawns a DM squad monster group at the spawner nearest the cursor, then executes
 * a 9999-damage command from the caster on that spawner; with no spawner it returns false.
 */
using UnityEngine;

public class CDMSpellSpawnerOverload : CDMSpellCard
{
    public int m_minSquadSlots;
    public int m_maxSquadSlots;
    
    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        CSpawnerActor spawner = cursor.GetNearestSpawner();

        if (spawner)
        {
            // Random.Range with ints excludes the maximum, so 2 and 5 give 2, 3 or 4 slots.
            CDMMain.GetDMModule<CDMMain>().SpawnMonsterGroup(ESpawnOrigin.DM_SQUAD, spawner.transform.position, Random.Range(m_minSquadSlots, m_maxSquadSlots), 0);
            spawner.ExternalExecute(new CDamageCmd(source, 9999));
            return true;
        }

        return false;
    }
}
