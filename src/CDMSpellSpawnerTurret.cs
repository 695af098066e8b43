/*
 * Spell card that gives the spawner nearest the cursor the GUNS buff. Use returns false when there
 * is no spawner, it is inactive, or it already has that buff.
 */
using UnityEngine;

public class CDMSpellSpawnerTurret : CDMSpellCard {
    public override bool Use(CDMActor source, CDMCursor cursor) {
        CSpawnerActor s = cursor.GetNearestSpawner();
        if ((s == null) || (s.IsActive == false) || s.HasBuff(CSpawnerActor.EBuffs.GUNS))
            return false;
        s.AddBuff(CSpawnerActor.EBuffs.GUNS);
        
        return true;
    }   
}
