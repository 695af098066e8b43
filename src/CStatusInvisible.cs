/*
 * Hides the actor after a delay and reveals it when it starts an attack, begins a charge, starts a
 * skill cooldown or reaches zero life; the end of an attack or skill cooldown starts a new delayed
 * hide. A request counter lets a reveal cancel a hide still waiting.
 */
using UnityEngine;

public class CStatusInvisible : CTimeBasedStatus
{
	bool m_invisible;
	/// <summary>
	/// Bumped on each reveal; a pending hide only runs if the value is still the one it captured.
	/// </summary>
	int m_hideRequest;

	public float m_timeToBecameInvisibleAfterAttack = 0.4f;

    public CStatusInvisible(CActor actor, float dueTime, bool isPermanent, float timeToBecameVisibleAfterAttack) : base(actor, dueTime, isPermanent, true)
    {
		m_timeToBecameInvisibleAfterAttack = timeToBecameVisibleAfterAttack;
    }

    public override void OnEnterFocus () 
	{
		// Starts the first delayed hide as soon as the status takes focus.
		BecameInvisible(EEvents.ON_START_ATTACKING, null);
		
		m_actor.RegisterCallback(EEvents.ON_START_ATTACKING, BecameVisible);
		m_actor.RegisterCallback(EEvents.IMP_TANK_CHARGE_BEGIN, BecameVisible);
		m_actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, BecameVisible);
		
		m_actor.RegisterCallback(EEvents.ON_END_COOLDOWN_SKILL, BecameInvisible);
		m_actor.RegisterCallback(EEvents.ON_ZERO_LIFE, BecameVisible);
		m_actor.RegisterCallback(EEvents.ON_END_ATTACK, BecameInvisible);
	}
	
	public override void OnExitFocus () 
	{
		// Revealing on exit also bumps the counter, so a hide scheduled just before removal is
		// dropped.
		BecameVisible(EEvents.ON_START_ATTACKING, null);
		
		m_actor.RemoveEventCallback(EEvents.ON_START_ATTACKING, BecameVisible);
		m_actor.RemoveEventCallback(EEvents.IMP_TANK_CHARGE_BEGIN, BecameVisible);
		m_actor.RemoveEventCallback(EEvents.ON_START_COOLDOWN_SKILL, BecameVisible);
		
		m_actor.RemoveEventCallback(EEvents.ON_END_COOLDOWN_SKILL, BecameInvisible);
		m_actor.RemoveEventCallback(EEvents.ON_ZERO_LIFE, BecameVisible);
		m_actor.RemoveEventCallback(EEvents.ON_END_ATTACK, BecameInvisible);
	}
	
	void BecameInvisible(EEvents id, object data)
	{
		// The hide is delayed; a reveal in the meantime cancels it.
		int request = m_hideRequest;
		// Example: with a 0.4 s delay, an attack 0.2 s after the hide request bumps the counter,
		// so when the callback runs the values differ and the actor stays visible.
		m_actor.CallAsync(m_timeToBecameInvisibleAfterAttack, () => { 
				if (request != m_hideRequest)
					return;
				
				CBaseEffectEngine engine = m_actor.GetComponent<CBaseEffectEngine>();
				
				if (engine)
					engine.BecameInvisible();
				
				m_invisible = true;
			});
	}
	
	void BecameVisible(EEvents id, object data)
	{
		CBaseEffectEngine engine = m_actor.GetComponent<CBaseEffectEngine>();
			
		if (engine)
			engine.BecameVisible();
			
		m_hideRequest++;
		m_invisible = false;
	}
	
	public bool IsInvisible()
	{
		return m_invisible;
	}
}
