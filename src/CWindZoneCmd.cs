/*
 * Adds a soft-push status whose force is m_direction times m_power, so direction (1,0,0) with
 * power 3 gives (3,0,0).
 */
using UnityEngine;

public class CWindZoneCmd : CStatusCmd
{
    public float m_dueTime;
    public float m_power;
    public Vector3 m_direction;

    public CWindZoneCmd(CActor source, bool isPermanent, float time, Vector3 p_direction, float power) : base(source, isPermanent)
    {
        m_dueTime = time;
        m_power = power;
        m_direction = p_direction;

    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(Source, new CStatusSoftPush(actor, 1.0f, true, m_direction * m_power));
    }
}
