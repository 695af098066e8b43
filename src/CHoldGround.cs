/*
 * AI command that keeps the host idle: on entry it records the time, interrupts all actions and
 * clears the forced target.
 */
using UnityEngine;

public class CHoldGround : CAiCommand {

    float m_timeOfEntrance;
    float m_time;

	public CHoldGround(CNewBaseAiBrain host, float time) : base(host)
    {
        m_time = time;
    }

    public override void OnEnter()
    {
        m_timeOfEntrance = Time.time;
        m_host.Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
        m_host.SetForcedTarget(null);
    }

    public override void Update()
    {
        // The comparison is strict: with m_time 5 and entry at 10.0, the command dequeues on the
        // first update after 15.0.
        if ((Time.time - m_timeOfEntrance) > m_time)
            m_host.DequeueCommand();
    }
}
