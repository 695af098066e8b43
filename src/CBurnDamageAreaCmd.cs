/*
 * Command that, on execution, finds every collider within m_radius of Origin on a single physics
 * layer and gives each living actor among them a non-permanent burn status, credited to the source
 * actor.
 */
using UnityEngine;
public class CBurnDamageAreaCmd : CBaseCmd
{
    public float m_radius;
    public int m_damagePerHalfSecond;
    public float m_duration;
    public int m_layer;
    public CBurnDamageAreaCmd(CActor source, float radius, int damagePerHalfSecond, float duration,int layer) : base(source)
    {
        m_radius = radius;
        m_damagePerHalfSecond = damagePerHalfSecond;
        m_duration = duration;
        m_layer = layer;
    }
    public override void Execute(CActor actor)
    {
        // The layer index is turned into a bit mask, so layer 8 gives 1 << 8 = 256 and only
        // colliders on that layer are returned.
        Collider[] cs = Physics.OverlapSphere(Origin, m_radius, (1 << m_layer));
        for (int i = 0; i < cs.Length; ++i)
        {
            CActor a = cs[i].GetComponent<CActor>();
            if (a && !a.IsDead())
                a.AddStatus(this.Source,new CStatusBurnDamage(a, m_damagePerHalfSecond, m_duration, false));
        }
    }
}
