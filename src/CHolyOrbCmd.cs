/*
 * Holy-orb effect that depends on what it hits. Heroes are healed by m_heal, enemies get a
 * non-permanent stun of m_stunDuration that rolling cannot evade, and other actors get nothing.
 */
using UnityEngine;

public class CHolyOrbCmd : CBaseCmd
{
    public int m_heal;
    public float m_stunDuration;
    
    public CHolyOrbCmd(CActor source, int heal, float stunDuration) : base(source)
    {
        m_heal = heal;
        m_stunDuration = stunDuration;
    }
    
    public override void Execute(CActor actor)
    {
        
        if (actor is CHeroActor)
        {
            actor.ExternalExecute(new CHealCmd(Source, m_heal));
        }
        else if (actor is CEnemyActor)
        {
            actor.ExternalExecute(new CStunCmd(Source, false, m_stunDuration, false, EDamageType.NORMAL));
        }
    }
}
