/*
 * Runs an attack whose hit lands when the actor raises ON_ATTACK_ANIMATION, not when the attack
 * starts. Update counts time and, while an attack is in progress, raises ON_START_ATTACKING once
 * every m_attackRate seconds. The animation callback then rolls the critical hit, calls the
 * subclass Deploy and raises ON_DEPLOY_ATTACK. End closes the attack at once only if a deploy
 * already happened in this cycle; otherwise it marks a last loop, and the next deploy closes it.
 */
using UnityEngine;

public abstract class CAnimationDrivenAttack : CBaseAttack
{
	private bool destroyed = false;
	private bool m_deployGone;
	private float m_attackCount;

	public virtual void Start()
	{
		Actor.RegisterCallback(EEvents.ON_ATTACK_ANIMATION, _Deploy);
		Actor.AddRule(ERules.CAST, CanCast);
		// Starting at the rate means the first Update during an attack already exceeds it, so the
		// first attack starts with no wait.
		m_attackCount = m_attackRate;
	}

	public virtual void Update()
	{
		m_attackCount += Time.deltaTime;
		if (IsAttacking() && m_attackCount > m_attackRate)
		{
			Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
			m_deployGone = false;
			m_attackCount = 0;
		}
	}

	public override void Begin()
	{
		m_deployGone = false;
		m_attackState = EAttackStates.ON_COURSE;
	}

	public override void End()
	{
		if (m_deployGone)
		{
			m_attackState = EAttackStates.IDLE;
			Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
		}
		else
		{
			// Nothing has landed yet, so the attack stays active until _Deploy lands one hit and
			// then ends it.
			m_attackState = EAttackStates.LAST_LOOP;
		}
	}

	public override void Interrupt()
	{
		m_attackState = EAttackStates.IDLE;
		Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
	}

	protected void _Deploy(EEvents p_id, object data)
	{
		if (IsAttacking())
		{
			// With m_criticalRate 0.25, about one deploy in four is critical; with 0, none are.
			m_criticalHit = Random.value < m_criticalRate;
			m_deployGone = true;

			Deploy();

			Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);

			if (m_attackState == EAttackStates.LAST_LOOP)
			{
				m_attackState = EAttackStates.IDLE;
				Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
			}
		}
	}

	private ERulesReturn CanCast(ERules rule)
	{
		// A disabled component abstains instead of allowing a cast.
		if (!enabled) return ERulesReturn.DONT_CARE;
		
		return !IsAttacking() ? ERulesReturn.YES : ERulesReturn.DONT_CARE;
	}

	protected abstract void Deploy();

	public void OnDestroy()
	{
		// The guard removes the callback only once, even if OnDestroy runs again.
		if (!destroyed)
		{
			Actor.RemoveEventCallback(EEvents.ON_ATTACK_ANIMATION, _Deploy);
			destroyed = true;
		}
	}
}
