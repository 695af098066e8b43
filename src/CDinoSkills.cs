/*
 * Two dino skills. The charge skill locks turning, pushes the actor forward over a set distance
 * and enables a hit area for its duration. The melee skill locks most actions, turns to the mouse
 * and activates an interaction area. Each skill locks its rule semaphore in one phase and unlocks
 * it in both OnEnd and OnInterrupt, so each lock is released however the skill finishes.
 */
using UnityEngine;
using ActorMouseHelper;

public class CSkillDinoCharge : CCooldownSkill2
{
	public float m_chargeDistance = 10f;
	public GameObject m_chargeHitArea;
	
	private IRulesSemaphore m_sem;
	private CBaseStatus m_push;
	
	protected override void Awake()
	{
		base.Awake();
		m_chargeHitArea.active = false;
		// Only turning is blocked while charging, so the push cannot be steered.
		m_sem = Actor.GetSemaphore( new ERules[]{ ERules.TURN } );
	}

	protected override void OnBegin()
	{
		base.OnBegin();
	}

	protected override void OnDeploy()
	{
		base.OnDeploy ();

		m_sem.Lock();
		float velocity;
		float acceleration;
		// Velocity and acceleration are derived so that the push covers m_chargeDistance within
		// m_endDelay.
		CGameplayUtilities.GetPushParameters(m_endDelay, m_chargeDistance, out velocity, out acceleration);
		m_push = Actor.Push(transform.forward,velocity,acceleration,false,false, 0 , false);

		if (m_chargeHitArea != null)
		{
			m_chargeHitArea.active = true;
			// The hit area's commands are attributed to this actor.
			m_chargeHitArea.GetRequiredComponent<CCommandHolder>().SetCommandSource(Actor);
		}
	}
	
	protected override void OnEnd()
	{
		base.OnEnd();
		// OnEnd and OnInterrupt run the same cleanup: remove only this skill's push status,
		// disable the hit area and clear its record of hit objects, so the next charge can hit the
		// same targets again.
		if (m_push != null)
		{
			Actor.RemoveThisStatusOnly( m_push );
			m_push = null;
		}

		if (m_chargeHitArea != null)
		{
			m_chargeHitArea.active = false;
			m_chargeHitArea.GetRequiredComponent<CInteractOnCollison>().ClearHitted();
		}

		m_sem.Unlock();

	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		if (m_push != null)
		{
			Actor.RemoveThisStatusOnly( m_push );
			m_push = null;
		}
		if (m_chargeHitArea != null)
		{
			m_chargeHitArea.active = false;
			m_chargeHitArea.GetRequiredComponent<CInteractOnCollison>().ClearHitted();
		}

		m_sem.Unlock();
	}
	
	public float GetRange()
	{
		return m_chargeDistance;
	}
}

public class CSkillDinoMeleeAttack : CClockedBrainTool
{
	public CActivateInteraction m_affectArea;
	private IRulesSemaphore m_semaphore;
	protected override void Awake()
	{
		base.Awake();
		// Walking, casting, attacking, grabbing, riding, rolling and turning are all blocked from
		// OnBegin until the attack ends or is interrupted.
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[]
		{
			ERules.WALK,
			ERules.CAST,
			ERules.ATTACK,
			ERules.GRAB,
			ERules.RIDE,
			ERules.ROLL,
			ERules.TURN
		});
	}
	protected override void OnBegin()
	{
		base.OnBegin();
		this.InstantTurnToMouse();
		this.m_semaphore.Lock();
		// Passing this as data lets animation engines tell which attack started.
		this.Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
	}
	protected override void OnDeploy()
	{
		base.OnDeploy();
		this.m_affectArea.Activate();
	}
	protected override void OnEnd()
	{
		base.OnEnd();
		this.m_semaphore.Unlock();
		// ON_END_ATTACK is raised only on a normal end; an interrupt unlocks without it.
		this.Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
	}
	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		this.m_semaphore.Unlock();
	}
}
