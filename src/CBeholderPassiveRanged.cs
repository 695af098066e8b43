/*
 * Cooldown skill that, on deploy, fires one networked projectile from the spawn point in a random
 * horizontal direction. The projectile carries a command from each CBaseCmdUnity on
 * m_commandHolder and travels straight at m_speed for m_range.
 */
using System.Collections.Generic;
using UnityEngine;

public class CBeholderPassiveRanged : CCooldownSkill2
{
    public GameObject m_projectile;

    public GameObject m_spawnPoint;

    public GameObject m_commandHolder;

    public float m_range;

    public float m_speed = 30;

    public CBeholderPassiveRanged()
    {
    }

    public Vector3 GetProjectileSpawnPoint()
    {
        if (m_spawnPoint == null)
        {
            // Same fallback as the bullet hell: 1 unit up and 1.2 units ahead in local space when
            // no spawn point is set.
            return transform.position + transform.rotation * new Vector3(0, 1.0f, 1.2f);
        }

        return m_spawnPoint.transform.position;
    }

    protected override void OnDeploy()
    {
        // With no prefab set, a deploy fires nothing.
        if (!m_projectile)
            return;

        Quaternion dir = Quaternion.Euler(0, Random.Range(0, 360), 0);

        GameObject proj = (GameObject)CNetwork.Instantiate(m_projectile, GetProjectileSpawnPoint(), dir);

        List<CBaseCmd> commands = new List<CBaseCmd>();
        CBaseCmdUnity[] cmds = m_commandHolder.GetComponents<CBaseCmdUnity>();
        foreach (CBaseCmdUnity cmdU in cmds)
        {
            CBaseCmd cmd = cmdU.GetCommand(Actor);
            commands.Add(cmd);
        }
        proj.GetComponent<CCommandHolder>().AddCommands(commands);
        proj.GetComponent<CCommandHolder>().SetCommandSource(Actor);

        CStraightLineMovement sl = proj.GetComponent<CStraightLineMovement>();
        if (sl)
        {
            sl.SetSpeedAndDistance(m_speed, m_range);
        }
    }

}
