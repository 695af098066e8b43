using UnityEngine;

/// <summary>
/// Command that adds a non-permanent CStatusToggleAggression of the stored duration to the target,
/// credited to the source actor.
/// </summary>
public class CTurnOffAggressionCmd : CStatusCmd
{
    public float m_duration;

    public CTurnOffAggressionCmd(CActor source,bool perm, float duration)
        : base(source,perm)
    {
	m_duration = duration;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(this.Source,new CStatusToggleAggression(actor, m_duration, false));
    }
}
