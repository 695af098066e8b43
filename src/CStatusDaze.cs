/*
 * Slows an actor by a fixed amount while the status is in focus, subtracting the reduction on
 * enter and adding the same amount back on exit.
 */
using UnityEngine;

public class CStatusDaze : CTimeBasedStatus
{
    public float m_moveSpeedReduction;
    public CStatusDaze(CActor actor, float dueTime, bool permanent, float moveSpeedReduction) : base(actor, dueTime, permanent, false)
    {
        m_moveSpeedReduction = moveSpeedReduction;
    }
    public override void OnEnterFocus()
    {
        m_actor.AffectMoveSpeed(-m_moveSpeedReduction);
    }
    public override void OnExitFocus()
    {
        m_actor.AffectMoveSpeed(m_moveSpeedReduction);
    }
}
