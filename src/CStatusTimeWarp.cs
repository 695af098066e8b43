/*
 * Singleton timed status that adds its warp to the actor's time scale while focused and subtracts
 * it on exit. Using the warp as priority lets the largest warp hold focus.
 */
using UnityEngine;

public class CStatusTimeWarp : CTimeBasedStatus
{
    private float m_timeWarp;

    public CStatusTimeWarp(CActor actor, float dueTime, float timeWarp, bool isPermanent)
        : base(actor, dueTime, isPermanent, true)
    {
        m_timeWarp = timeWarp;
    }

    public override void OnEnterFocus()
    {
        m_actor.AffectTimeScale(m_timeWarp);
    }

    public override void OnExitFocus()
    {
        m_actor.AffectTimeScale(-m_timeWarp);
    }

    public override float GetPriority()
    {
        return m_timeWarp;
    }
}
