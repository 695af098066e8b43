/*
 * Spell card that scatters every living enemy to random floor points within m_radius of the
 * cursor. Each move is issued as a CSetPositionCmd attributed to the caster.
 */
using UnityEngine;

public class CDMSpellTeleportMonster : CDMSpellCard {
    public float m_radius = 5f;

    public override bool Use(CDMActor source, CDMCursor cursor) {
        Collider[] enemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();

        enemies = CGameplayUtilities.GetAliveActors<Collider>(enemies);

        for (int i = 0; i < enemies.Length; i++) {

            CActor actor = enemies[i].GetComponent<CActor>(); 

            if (actor) {
                // insideUnitSphere scaled by m_radius gives an offset of up to 5 units by default
                // in any direction, including vertical, before the point is projected to the
                // floor.
                Vector3 pos = cursor.transform.position + Random.insideUnitSphere * m_radius;
                Vector3 destination = CUnityUtils.ProjectOnFloor(pos);

                // A zero vector is taken as a failed projection, so the enemy is sent to the floor
                // point under the cursor instead.
                if (destination == Vector3.zero) {
                    destination = CUnityUtils.ProjectOnFloor(cursor.transform.position);    
                }
    
                actor.ExternalExecute(new CSetPositionCmd(source, destination));
            }
        }

        return true;
    }
}
