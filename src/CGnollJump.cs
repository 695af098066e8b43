/*
 * Jump skill that only works inside a time window opened by Authorize. CanUse refuses once
 * m_activeTimeAfterOrder seconds have passed, and both Awake and OnUse close the window again. On
 * deploy it locks most rules, divides the CharacterController radius by ten and adds a forward
 * move vector. Cleanup, run on end or interrupt, removes that vector, restores the radius and
 * unlocks.
 */
using System.Linq;
using UnityEngine;

public class CGnollJump : CCooldownSkill2
{
	public float m_jumpDistance = 10;
	public float m_activeTimeAfterOrder = 3f;//this variable indicates the time that the spell is active after an order from the player

	private Vector3 m_movementAdded = Vector3.zero;

	//This is nasty and somewhat wrong way to do this that should be used only in _this_ case and only bcs I said so
	public static int m_numberOfActives = 0;

	private IRulesSemaphore m_sem;
	private float m_lastGoblinOrder;
	private bool m_reducedCollider = false;

	protected override void Awake()
	{
		base.Awake();

		// The counter is shared by all instances: it is raised here and lowered in OnDestroy, so
		// it counts live instances.
		m_numberOfActives++;
		m_lastGoblinOrder = Time.time - m_activeTimeAfterOrder;
		m_sem = Actor.GetSemaphore(new ERules[] { ERules.TURN, ERules.ATTACK, ERules.CAST, ERules.WALK, ERules.ROLL, ERules.GRAB, ERules.INTERACT, ERules.RIDE, ERules.THROW });
	}

	public void OnDestroy()
	{
		m_numberOfActives--;
	}

	public override bool CanUse()
	{
		if (IsLockedByCommander())
		{
			return false;
		}

		return base.CanUse() && Actor.CanAnd(ERules.TURN) && Actor.CanAnd(ERules.WALK);
	}

	protected virtual bool IsLockedByCommander()
	{
		// Example: with m_activeTimeAfterOrder 3 and Authorize called at time 10, this stays false
		// until time 13, so the skill is usable only in that span.
		return (Time.time - m_lastGoblinOrder) >= m_activeTimeAfterOrder;
	}

	public void Authorize()
	{
		m_lastGoblinOrder = Time.time;
	}

	protected override void OnUse()
	{
		base.OnUse();
		Actor.StopMoving();

		m_lastGoblinOrder = Time.time - m_activeTimeAfterOrder;
	}

	protected override void OnBegin()
	{
		base.OnBegin();

		Actor.TriggerEvent(EEvents.START_JUMP, this);
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		m_sem.Lock();

		if (!m_reducedCollider)
		{
			m_reducedCollider = true;
			ToggleColliderThickness(false);
		}

		// The velocity is chosen to cover m_jumpDistance over m_endDelay. A distance of 10 with
		// m_endDelay 0.5 gives a vector of length 20.
		m_movementAdded = transform.forward * m_jumpDistance / m_endDelay;
		Actor.m_motorEngine.AddMoveVector(m_movementAdded);
	}

	protected virtual void ToggleColliderThickness(bool on)
	{
		if (on)
		{
			GetComponent<CharacterController>().radius *= 10;
		}
		else
		{
			GetComponent<CharacterController>().radius /= 10;
		}
	}

	protected override void OnEnd()
	{
		base.OnEnd();

		Actor.TriggerEvent(EEvents.END_JUMP, this);

		Cleanup();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();

		Cleanup();
	}

	public float GetRange()
	{
		return m_jumpDistance;
	}

	private void Cleanup()
	{
		Actor.m_motorEngine.AddMoveVector(-m_movementAdded);
		m_movementAdded = Vector3.zero;

		if (m_reducedCollider)
		{
			m_reducedCollider = false;
			ToggleColliderThickness(true);
		}
		m_sem.Unlock();
	}
}
