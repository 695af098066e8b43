/*
 * Command that adds a non-permanent CDMFreezeStatus of the stored duration to the target, calling
 * AddStatus without a source actor, unlike the other status commands here.
 */
using UnityEngine;

public class CDMFreezeCmd : CBaseCmd
{
    public float m_duration;

    public CDMFreezeCmd(CActor source, float duration)
        : base(source)
    {
        m_duration = duration;
    }

    public CDMFreezeCmd(CActor source, CBaseCmd parent, float duration)
        : base(source)
    {
        m_duration = duration;
    }

    public override void Execute(CActor actor)
    {
        actor.AddStatus(new CDMFreezeStatus(actor, m_duration, false));
    }

}
