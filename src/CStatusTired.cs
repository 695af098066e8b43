/*
 * Singleton timed status that, on gaining focus, adds its own CStatusSlow of the same duration to
 * the actor's status system. The slow then runs on its own and supplies this status's priority.
 */
using UnityEngine;

public class CStatusTired : CTimeBasedStatus
{
    CStatusSlow m_slow;

    public CStatusTired(CActor actor, float duration, float slowPower, bool isPermanent) : base(actor, duration, isPermanent, true)
    {
        m_slow = new CStatusSlow(actor, duration, slowPower, true, isPermanent);
    }

    public override void OnEnterFocus()
    {
        m_actor.GetComponent<CStatusSystem>().AddStatus(m_slow);
    }

    public override void OnExitFocus()
    {
    }

    public override float GetPriority()
    {
        return m_slow.GetPriority();
    }
}
