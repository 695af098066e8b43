/*
 * Command that adds a life-over-time status to the target with the damage negated, so 5 damage per
 * second becomes a life change of -5, credited to the source actor.
 */
using UnityEngine;

public class CDamageOverTimeCmd : CBaseCmd
{
    public int m_damagePerSecond;
    public float m_duration;
    public bool m_isPermanent;

    public CDamageOverTimeCmd(CActor source, int dmgPerSecond, float duration, bool permanent) : base(source)
    {
        m_duration = duration;
        m_isPermanent = permanent;
        m_damagePerSecond = dmgPerSecond;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source,new CStatusChangeLifeOverTime(actor, m_duration, -m_damagePerSecond, m_isPermanent));
    }
}
