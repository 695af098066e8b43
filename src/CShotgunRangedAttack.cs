/*
 * Replaces the ranged attack's deploy to fire a fan of m_numberOfFrags projectiles, each turned in
 * yaw by m_angleBetweenFrags from the last. Every projectile gets its own fresh command list,
 * marked critical when the next shot is critical, plus speed and range, and a single deploy event
 * follows.
 */
using UnityEngine;
using System.Collections.Generic;

public class CShotgunRangedAttack : CRangedAttack2 {
    public int m_numberOfFrags = 5;
    public float m_angleBetweenFrags = 10f;

    protected override void OnDeploy() {
        if (!m_projectile) {
            return;
        }

        GameObject go;
        Quaternion rot;

        // Integer division sets the first offset: 5 frags give -2 × 10 = -20, so the yaws are -20,
        // -10, 0, 10 and 20.
        float currAngle = (m_angleBetweenFrags) * (-m_numberOfFrags / 2);

        for (int i = 0; i < m_numberOfFrags; i++) {
			rot = transform.rotation;
            rot = Quaternion.Euler(rot.eulerAngles.x, rot.eulerAngles.y + currAngle, rot.eulerAngles.z);
            go = (GameObject)CNetwork.Instantiate(m_projectile, GetProjectileSpawnPoint(), rot);

            // Commands are rebuilt for each projectile so no two projectiles share command
            // instances.
            List<CBaseCmd> commands = new List<CBaseCmd>();

            if (m_nextCritical) {
                CBaseCmdUnity[] critCommands = m_criticalCommandHolder.GetComponents<CBaseCmdUnity>();

                foreach (CBaseCmdUnity c in critCommands) {
                    CBaseCmd cmd = c.GetCommand(Actor);
                    cmd.m_critical = true;
                    commands.Add(cmd);
                }
            } else {
                CBaseCmdUnity[] cmds = m_commandHolder.GetComponents<CBaseCmdUnity>();

                foreach (CBaseCmdUnity c in cmds) {
                    CBaseCmd cmd = c.GetCommand(Actor);
                    commands.Add(cmd);
                }
            }

            go.GetComponent<CCommandHolder>().AddCommands(commands);
            go.GetComponent<CCommandHolder>().SetCommandSource(Actor);

            CStraightLineMovement move = go.GetComponent<CStraightLineMovement>();
            if (move) {
                move.SetSpeedAndDistance(m_speed, GetRealRange());
            }

            currAngle += m_angleBetweenFrags;
        }

        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK);
    }
}
