/*
 * Periodic berserk dash. After Activate, Update adds time while the actor is not flying, not in
 * turret mode and not mid-dash. When a random cooldown between m_minCooldown and m_maxCooldown is
 * reached and CAST is allowed, Tell locks the combat rules. After m_tellTime, Begin locks turning
 * and walking, pushes the actor forward and arms the hit collider. After m_faultTime, End unlocks
 * both, disarms the collider and draws the next cooldown.
 */
using System.Linq;
using System;
using UnityEngine;

public class CHippoBerserkMode : CActorComponent
{
	private IRulesSemaphore m_dashSemaphore;
	private IRulesSemaphore m_semaphore;

	public GameObject m_HitCollider;
	public float m_minCooldown = 5f;
	public float m_maxCooldown = 10f;
	public float m_faultTime = 1f;
	public float m_tellTime = 1f;
	public float m_power = 1f;
	public float m_friction = 1f;
	public bool m_debugGizmos;
	public Color m_gizmosColor;
	public Color m_gizmosRulerTenthsOfSecondColor = Color.red;
	public Color m_gizmosRulerHalfSecondColor = Color.yellow;
	public Color m_gizmosRulerSecondColor = Color.white;
	private float m_nextCooldown;
	private bool m_isActive;
	/// <summary>
	/// True from Tell until End, so the timer cannot start a second dash while one is still in
	/// progress.
	/// </summary>
	private bool m_onCourse;
	private float m_accTime;
	private bool m_isFlying;
	private bool m_onTurretMode;

	private void Start()
	{
		TurnHitCollider(false);
		m_semaphore = Actor.GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, ERules.GRAB, ERules.INTERACT, ERules.RIDE, ERules.ROLL, ERules.THROW });
		m_dashSemaphore = Actor.GetSemaphore(new ERules[] { ERules.TURN, ERules.WALK });

		Actor.RegisterCallback(EEvents.HIPPO_FLY_BEGIN, (id, data) => m_isFlying = true);
		Actor.RegisterCallback(EEvents.HIPPO_FLY_END, (id, data) => m_isFlying = false);
		Actor.RegisterCallback(EEvents.ENTER_TURRET_MODE, (id, data) => m_onTurretMode = true);
		Actor.RegisterCallback(EEvents.EXIT_TURRET_MODE, (id, data) => m_onTurretMode = false);
	}

	public void Activate()
	{
		m_isActive = true;
		UpdateNextCooldown();
	}

	public void UpdateNextCooldown()
	{
		m_accTime = 0f;
		// Resetting m_accTime here makes each cooldown count from the end of the previous dash
		// rather than from its start.
		m_nextCooldown = UnityEngine.Random.Range(m_minCooldown, m_maxCooldown);
	}

	private void Begin()
	{
		Actor.TriggerEvent(EEvents.HIPPO_BERSERK_DASH, this);
		m_dashSemaphore.LockIfFree();
		Actor.Push(Actor.transform.forward, m_power, m_friction, false, false, 0, false);
		TurnHitCollider(true);
		CallAsync(m_faultTime, End);
	}

	private void End()
	{
		Actor.TriggerEvent(EEvents.HIPPO_BERSERK_DASH_END, this);
		m_onCourse = false;
		m_semaphore.UnlockIfNotFree();
		m_dashSemaphore.UnlockIfNotFree();
		TurnHitCollider(false);
		UpdateNextCooldown();
	}

	private void Update()
	{
		if (!m_isFlying && !m_onTurretMode && m_isActive && !m_onCourse)
		{
			m_accTime += Time.deltaTime;
			if (m_accTime >= m_nextCooldown && Actor.CanAnd(ERules.CAST))
			{
				Tell();
			}
		}
	}

	private void Tell()
	{
		Actor.TriggerEvent(EEvents.HIPPO_BERSERK_TELL, this);
		m_onCourse = true;
		m_semaphore.LockIfFree();
		CallAsync(m_tellTime, Begin);
	}

	public float GetRange()
	{
		// Treats m_power as the starting speed and m_friction as a steady deceleration. The push
		// stops after power/friction and covers power squared over twice friction. With power 4
		// and friction 2, time is 2 and range is 4.
		var time = m_power / m_friction;
		var distance = m_power * time / 2;
		return distance;
	}

	protected void TurnHitCollider(bool on)
	{
		if (m_HitCollider != null)
		{
			m_HitCollider.active = on;
			// ClearHitted runs on every toggle, so the hit record starts empty for each dash.
			m_HitCollider.GetComponent<CInteractOnCollison>().ClearHitted();
		}
	}

	private void OnDrawGizmos()
	{
		if (m_debugGizmos)
		{
			Gizmos.color = m_gizmosColor;
			Gizmos.DrawLine(transform.position, transform.position + transform.forward * GetRange());
			Gizmos.DrawLine(transform.position - transform.right, transform.position + transform.right);
			Gizmos.DrawLine(transform.position + transform.forward * GetRange() - transform.right, transform.position + transform.forward * GetRange() + transform.right);

			var distance = 0f;
			var step = .1f;
			Gizmos.color = m_gizmosRulerTenthsOfSecondColor;
			// Each ruler marks the dash position at fixed time steps using distance = power*t -
			// friction*t*t/2. It stops once power - friction*t would reach zero. The three loops
			// differ only in step size and colour.
			for (float time = 0; time * m_friction < m_power; time += step)
			{
				distance = m_power * time - time * m_friction * time / 2;
				Gizmos.DrawLine(transform.position + transform.forward * distance - transform.right, transform.position + transform.forward * distance + transform.right);
			}
			distance = 0f;
			step = .5f;
			Gizmos.color = m_gizmosRulerHalfSecondColor;
			for (float time = 0; time * m_friction < m_power; time += step)
			{
				distance = m_power * time - time * m_friction * time / 2;
				Gizmos.DrawLine(transform.position + transform.forward * distance - transform.right, transform.position + transform.forward * distance + transform.right);
			}
			distance = 0f;
			step = 1f;
			Gizmos.color = m_gizmosRulerSecondColor;
			for (float time = 0; time * m_friction < m_power; time += step)
			{
				distance = m_power * time - time * m_friction * time / 2;
				Gizmos.DrawLine(transform.position + transform.forward * distance - transform.right, transform.position + transform.forward * distance + transform.right);
			}

			Gizmos.color = m_gizmosColor;
			var pieStep = 5f;
			// Draws a 72-segment circle of radius GetRange around the actor.
			for (var i = 0f; i < 360; i += pieStep)
			{
				Gizmos.DrawLine(
					transform.position + Quaternion.Euler(0, i, 0) * transform.forward * GetRange(),
					transform.position + Quaternion.Euler(0, Mathf.Min(i + pieStep, 360f), 0) * transform.forward * GetRange()
				);
			}

		}
	}
}
