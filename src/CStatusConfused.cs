/*
 * While in focus, puts the actor's brain into confused mode and takes it out on exit; needs a
 * CBaseBrain on the actor.
 */
using UnityEngine;

public class CStatusConfused : CTimeBasedStatus
{
    public CStatusConfused(CActor actor, float dueTime, bool isPermanent) : base(actor, dueTime, isPermanent, true)
    {
    }

    public override void OnEnterFocus()
    {
        this.m_actor.GetComponent<CBaseBrain>().SetConfused(true);
    }

    public override void OnExitFocus()
    {
        this.m_actor.GetComponent<CBaseBrain>().SetConfused(false);
    }
}
