/*
 * Singleton timed status that switches off a CBrawlerBrain's aggression while it holds focus and
 * switches it back on at exit.
 */
using UnityEngine;

public class CStatusToggleAggression : CTimeBasedStatus
{
    /// <summary>
    /// Set only if this status turned aggression off, so exit never turns on aggression that was
    /// already off before it.
    /// </summary>
    bool m_changed;

    public CStatusToggleAggression(CActor actor, float duration, bool isPermanent) : base(actor, duration, isPermanent, true)
    {
    }

    public override void OnEnterFocus()
    {
        CBrawlerBrain brain = m_actor.GetComponent<CBrawlerBrain>();
        if (brain)
        {
            if (brain.GetUseAggression())
            {
                brain.SetUseAggression(false);
                m_changed = true;
            }
        }
    }

    public override void OnExitFocus()
    {
        if (m_changed)
        {
            CBrawlerBrain brain = m_actor.GetComponent<CBrawlerBrain>();
            if (brain)
            {
                brain.SetUseAggression(true);
            }
        }
    }

    public override float GetPriority()
    {
        // A fixed priority makes every instance tie, and Reorganize then keeps the focused one
        // ahead.
        return 1.0f;
    }
}
