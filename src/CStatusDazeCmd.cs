/*
 * Command that adds a non-permanent daze status to the target with the stored duration and
 * move-speed reduction, credited to the source actor.
 */
using UnityEngine;

public class CStatusDazeCmd : CBaseCmd
{
    public float m_moveSpeedReduction;
    public float m_duration;

    public CStatusDazeCmd(CActor source, float duration, float moveSpeedReduction)
        : base(source)
    {
        m_moveSpeedReduction = moveSpeedReduction;
        m_duration = duration;
    }

    public override void Execute(CActor actor)
    { 
        actor.AddStatus(this.Source, new CStatusDaze(actor, m_duration, false, m_moveSpeedReduction));
    }
}
