/*
 * Base for statuses that expire a fixed time after construction. Remaining time is the default
 * priority, so the singleton with the most time left holds focus.
 */
using UnityEngine;

public abstract class CTimeBasedStatus : CBaseStatus
{
    private float m_enterTime;
    protected float m_dueTime;

    public CTimeBasedStatus(CActor actor, float dueTime, bool isPermanent, bool isSingleton)
        : base(actor, isPermanent, isSingleton)
    {
        m_dueTime = dueTime;
        // The clock starts at construction, not when the status is added. Example: with due time 3
        // built at 10 s, at 12 s there is 1 left and the percent is 1/3; it is done after 13 s.
        m_enterTime = Time.time;
    }

    public override bool IsDone()
    {
        return ((Time.time - m_enterTime) > m_dueTime);
    }

    public float GetTimeLeft()
    {
        return m_dueTime - (Time.time - m_enterTime);
    }

    public float GetTimePercent()
    {
        return ((GetTimeLeft() / m_dueTime));
    }

    public override float GetPriority()
    {
        return GetTimeLeft();
    }
}
