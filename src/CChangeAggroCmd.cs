/*
 * Command that adds a non-permanent aggro-change status to the target for m_duration with the
 * stored change, credited to its source.
 */
using UnityEngine;

public class CChangeAggroCmd : CBaseCmd
{
    public float m_aggroChange;
    public float m_duration;

    public CChangeAggroCmd(CActor source, float aggroChange, float duration) : base(source)
    {
	m_aggroChange = aggroChange;
        m_duration = duration;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source,new CStatusChangeAggro(actor, m_duration, m_aggroChange, false));
    }
}
