/*
 * Drives a jump toward a target. OnUse starts it and raises the collider, and Update adds each
 * frame-keyed speed impulse once as the jump clock passes its frame. OnDeploy then replaces those
 * impulses with one constant speed that covers the clamped target distance in m_flightTime.
 * m_speedCount holds the total forward speed currently added to the motor, so it can be subtracted
 * on deploy, landing or interrupt. OnEnd lands via JumpImpact and clears the target, and CanUse
 * refuses while a jump is running.
 */
using UnityEngine;

/// <summary>
/// One speed impulse keyed to an animation frame. m_done marks it as already applied during the
/// current jump.
/// </summary>
[System.Serializable]
public class CAnimatedVelocity
{
	public int m_frame;

	public float m_speed;

	[HideInInspector]
	public bool m_done;
}

public class CSkillFatPhoenixJump : CClockedBrainTool, INeedTarget
{
	public float m_flightTime;

	public float m_minJumpDist;

	public float m_maxJumpDist;

	public GameObject m_hitOnFallArea;

	private bool m_isJumping;

	private float m_jumpTimer;

	public CAnimatedVelocity[] m_animatedJumpVelocity;

	private float m_speedCount;

	private IRulesSemaphore m_turnSem;

	private Vector3 m_target;

	private void Start()
	{
		m_turnSem = Actor.GetRules().GetSemaphore(ERules.TURN, ERules.CAST);
	}

	private void Update()
	{
		if (!m_isJumping)
		{
			return;
		}
		m_jumpTimer += Time.deltaTime;
		foreach (CAnimatedVelocity cAnimatedVelocity in m_animatedJumpVelocity)
		{
			// Multiplying the timer by 24 turns seconds into a frame count. For example, m_frame
			// 12 fires once 0.5 s have passed, and m_done stops it from firing again.
			if (!cAnimatedVelocity.m_done && (float)cAnimatedVelocity.m_frame <= m_jumpTimer * 24f)
			{
				Actor.m_motorEngine.AddMoveVector(base.transform.forward * cAnimatedVelocity.m_speed);
				cAnimatedVelocity.m_done = true;
				m_speedCount += cAnimatedVelocity.m_speed;
			}
		}
	}

	protected override void OnUse()
	{
		// A zero target means SetTarget has not run since the last landing, so the use is aborted.
		if (m_target == Vector3.zero)
		{
			Interrupt();
			return;
		}
		Actor.TriggerEvent(EEvents.PHOENIX_JUMP_START);
		m_isJumping = true;
		m_jumpTimer = 0f;
		m_speedCount = 0f;
		Actor.m_motorEngine.RaiseCollider(true);
		foreach (CAnimatedVelocity cAnimatedVelocity in m_animatedJumpVelocity)
		{
			if (cAnimatedVelocity.m_done)
			{
				cAnimatedVelocity.m_done = false;
			}
		}
		GetComponent<CPhoenixFatAnimationEngine>().StartJump();
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		GetComponent<CPhoenixFatAnimationEngine>().StartFlight();
		SetJumpSpeed();
	}

	protected override void OnEnd()
	{
		base.OnEnd();
		JumpImpact();
		m_target = Vector3.zero;
	}

	public void SetJumpSpeed()
	{
		m_turnSem.Lock();
		Actor.m_motorEngine.AddMoveVector(-base.transform.forward * m_speedCount);
		m_speedCount = 0f;
		float jumpDistance = Vector3.Distance(base.transform.position, m_target);
		// Clamps the distance to [m_minJumpDist, m_maxJumpDist]. For example, with the target 30
		// away, a max of 20 and a flight time of 0.5 s, the speed is 40 units/s.
		jumpDistance = Mathf.Max(m_minJumpDist, Mathf.Min(m_maxJumpDist, jumpDistance));
		float jumpSpeed = jumpDistance / m_flightTime;
		Actor.m_motorEngine.AddMoveVector(base.transform.forward * jumpSpeed);
		m_speedCount = jumpSpeed;
	}

	private void JumpImpact()
	{
		m_isJumping = false;
		Actor.TriggerEvent(EEvents.PHOENIX_JUMP_IMPACT);
		Actor.m_motorEngine.RaiseCollider(false);
		// Landing activates the interaction on the hit-on-fall area.
		m_hitOnFallArea.GetComponent<CActivateInteraction>().Activate();
		m_jumpTimer = m_cooldown;
		Actor.m_motorEngine.AddMoveVector(-base.transform.forward * m_speedCount);
		m_speedCount = 0f;
		foreach (CAnimatedVelocity cAnimatedVelocity in m_animatedJumpVelocity)
		{
			if (cAnimatedVelocity.m_done)
			{
				cAnimatedVelocity.m_done = false;
			}
		}
		m_turnSem.Unlock();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_isJumping = false;
		m_turnSem.Unlock();
		Actor.m_motorEngine.AddMoveVector(-base.transform.forward * m_speedCount);
		Actor.m_motorEngine.RaiseCollider(false);
		Actor.TriggerEvent(EEvents.PHOENIX_JUMP_INTERRUPT);
	}

	public override bool CanUse()
	{
		if (m_isJumping)
		{
			return false;
		}
		return base.CanUse();
	}

	public void SetTarget(Vector3 position)
	{
		if (Vector3.Distance(position, base.transform.position) > m_maxJumpDist)
		{
			// A target beyond the max distance is pulled in along the same direction to exactly
			// m_maxJumpDist.
			m_target = base.transform.position + (position - base.transform.position).normalized * m_maxJumpDist;
		}
		else
		{
			m_target = position;
		}
	}
}
