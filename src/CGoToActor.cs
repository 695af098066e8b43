/*
 * AI command that steers the host toward a live actor's current position on every update. When the
 * target is gone or dead, it leaves the queue and interrupts all of the actor's actions. When GoTo
 * returns false, it only leaves the queue. The forced target is cleared both at construction and
 * on entry.
 */
using UnityEngine;

public class CGoToActor : CAiCommand
{
    CActor m_target;

	public CGoToActor(CNewBaseAiBrain host, CActor target) : base(host)
    {
        m_host.SetForcedTarget(null);
        m_target = target;
    }

    public override void OnEnter()
    {
        m_host.SetForcedTarget(null);
    }

    public override void Update()
    {
        if (m_target == null || m_target.IsDead())
        {
            m_host.DequeueCommand();
            m_host.Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
            return;
        }

        if (!m_host.GoTo(m_target.transform.position, Vector3.zero, 0))
        {
            m_host.DequeueCommand();
        }
    }
}
