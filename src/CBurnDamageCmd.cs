/*
 * Command that adds a non-permanent burn status to the target, using the stored damage per half
 * second and duration, and credits it to the source actor.
 */
using UnityEngine;

public class CBurnDamageCmd : CBaseCmd
{
    public int m_damageOverHalfSecond;
    public float m_duration;
    public CBurnDamageCmd(CActor actor,int damagePerHalfSecond,float duration) : base(actor)
    {
        m_damageOverHalfSecond = damagePerHalfSecond;
        m_duration = duration;
    }
    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source,new CStatusBurnDamage(actor, m_damageOverHalfSecond, m_duration, false));
    }
}
