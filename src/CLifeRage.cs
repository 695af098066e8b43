/*
 * Gives the actor an endless rage status the first time a life change leaves it at or below the
 * threshold, and blocks its actions for a short while. Start takes a semaphore over the attack,
 * cast, movement, turn, roll and ride rules and subscribes to CHANGE_LIFE.
 */
using UnityEngine;

public class CLifeRage : CActorComponent
{ 
	public float m_rageLifePercent 		= 0.5f;
	public float m_moveMultiplier 		= 2.0f;
	public float m_cooldownMultiplier	= 0.5f;
	public float m_extraArmor 			= 0.5f;
	public float m_damageMultiplier 	= 2.0f;
	public float m_turningAnimTime 		= 1.0f;
 	public CHitResistanceInfo m_hitResistance;

	private IRulesSemaphore m_blockSem; 

	public void OnHitted(EEvents id, System.Object data)
	{
		if (Actor != null)
		{
			CGPLife life = Actor.GetComponent<CGPLife>();
			if (life != null)
			{                
				// With the default 0.5, rage starts once life is at or below half. The HasStatus
				// check stops later life changes from adding a second rage.
				if (life.GetLifePercent() <= m_rageLifePercent && !Actor.HasStatus<CStatusRage>())
				{
					m_blockSem.Lock();
					Actor.AddStatus(new CStatusRage(Actor, float.PositiveInfinity, true, m_moveMultiplier, m_cooldownMultiplier, m_extraArmor, m_damageMultiplier, m_hitResistance));
					Actor.RemoveStatus<CStatusPush>();
					// The action block lasts m_turningAnimTime seconds and is then lifted.
					CallAsync(m_turningAnimTime, delegate() {
						m_blockSem.Unlock();
					});
				}
			}
		}
	}

	void Start () 
	{
		m_blockSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, ERules.WALK, ERules.ROLL, ERules.TURN, ERules.RIDE, ERules.MOVE });
		if (Actor != null)
			Actor.RegisterCallback(EEvents.CHANGE_LIFE, OnHitted);
	}
}
