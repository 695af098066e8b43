/*
 * Raises the actor's armor and heavy-hit resistance by 1 while in focus and takes the same amounts
 * back on exit. The short constructor sets the FX feedback flag to true; the longer one lets
 * callers choose it.
 */
using UnityEngine;

public class CStatusInvincible : CTimeBasedStatus 
{
    float m_savedArmor;
    float m_savedRes;
    bool m_needFxFeedback;
    public CStatusInvincible(CActor actor, float dueTime, bool isPermanent = false) : this(actor, dueTime, isPermanent, true) { }

    public CStatusInvincible(CActor actor, float dueTime, bool isPermanent, bool needFxFeedback) : base(actor, dueTime, isPermanent, false)
    {
        this.m_needFxFeedback = needFxFeedback;
    }

 	public bool NeedFxFeedback 
	{
		get { return m_needFxFeedback; }
	}
    
    public override void OnEnterFocus()
    {
        m_actor.ChangeArmor(1);
        m_actor.m_hitResistance.ChangeResistance(EHitIntensity.HEAVY_HIT, 1);
    }
    public override void OnExitFocus()
    {
        m_actor.ChangeArmor(-1);
        m_actor.m_hitResistance.ChangeResistance(EHitIntensity.HEAVY_HIT, -1);
    }
}
