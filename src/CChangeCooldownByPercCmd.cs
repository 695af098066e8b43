/*
 * Command that adds to the target a cooldown-change status carrying the stored percentage,
 * credited to the source actor.
 */
using UnityEngine;

public class CChangeCooldownByPercCmd : CBaseCmd
{
    public float m_perc;

    public CChangeCooldownByPercCmd(CActor source, float perc)
        : base(source)
    {
	m_perc = perc;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source,new CStatusCooldownChange(actor, 10, true, m_perc));
    }
}
