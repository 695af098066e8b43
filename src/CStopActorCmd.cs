/*
 * Makes the target stop for m_duration through its ForceStop method.
 */
using UnityEngine;

public class CStopActorCmd : CBaseCmd {
    public float m_duration;

    public CStopActorCmd(CActor source, float duration) : base(source) {
        m_duration = duration;
    }

    public override void Execute(CActor actor)
    {
        actor.ForceStop(m_duration);
    }
}
