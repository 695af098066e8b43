/*
 * Enrage tool. On deploy it raises move and turn speed by m_moveMultiplier, enables the hit
 * collider and debug area, and locks combat rules. End and interrupt fire END_ENRAGE and undo the
 * total that was applied.
 */
using UnityEngine;

public class CMinocowUltraTool : CClockedBrainTool
{
	public GameObject m_HitCollider;
	public float m_moveMultiplier = 2;

	public GameObject m_debugArea;

	protected IRulesSemaphore m_semaphore;
	float m_usedMultiplier = 0f;

	public void Start()
	{
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] { ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL });
		TurnHitCollider(false);
	}

	override protected void OnBegin()
	{
		base.OnBegin();
		// Announces the ultra to the game-wide event engine as the skill begins, before deploy.
		CGameEventEngine.StaticTriggerEvent(EGameEvent.MINI_BOSS_ULTRA_DEPLOY);
	}

	override protected void OnDeploy()
	{
		Actor.TriggerEvent(EEvents.START_ENRAGE);

		// The sum is tracked so that repeated deploys are all undone. Two deploys with multiplier
		// 2 add 4; OnEnd then subtracts 4 and resets the sum to 0.
		m_usedMultiplier += m_moveMultiplier;
		Actor.m_motorEngine.m_moveSpeed.AffectByPercentage(m_moveMultiplier);
		Actor.m_motorEngine.AffectTurnSpeedByPercentage(m_moveMultiplier);
		TurnHitCollider(true);
		m_semaphore.LockIfFree();
	}

	override protected void OnEnd()
	{
		Actor.TriggerEvent(EEvents.END_ENRAGE);

		Actor.m_motorEngine.m_moveSpeed.AffectByPercentage(-m_usedMultiplier);
		Actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_usedMultiplier);
		m_usedMultiplier = 0;
		TurnHitCollider(false);
		m_semaphore.UnlockIfNotFree();
	}

	override protected void OnInterrupt()
	{
		Actor.TriggerEvent(EEvents.END_ENRAGE);

		Actor.m_motorEngine.m_moveSpeed.AffectByPercentage(-m_usedMultiplier);
		Actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_usedMultiplier);
		m_usedMultiplier = 0;
		TurnHitCollider(false);
		m_semaphore.UnlockIfNotFree();
	}

	protected void TurnHitCollider(bool on)
	{
		if (m_HitCollider != null)
		{
			m_HitCollider.active = on;
			m_HitCollider.GetComponent<CInteractOnCollison>().ClearHitted();
			// The debug renderer follows the collider only when m_HitCollider is set.
			if (m_debugArea && m_debugArea.renderer)
				m_debugArea.renderer.enabled = on;
		}
	}

}
