/*
 * Chain attack skill that makes the actor very hard to hit while it runs and toggles a
 * damage-and-reflect collider. OnUse stores the three hit resistances, sets them to 2 and adds an
 * invincibility status. OnDeploy enables the area and may lock m_semaphore2 with a speed bonus.
 * OnEnd and OnInterrupt both undo these from the stored fields, so OnUse must run first for the
 * restore to use the real values.
 */
using System.Linq;
using UnityEngine;

public class CChainAttackTool : CCooldownSkill2
{
	public GameObject m_damageAndReflectArea;
	public float m_speedMultiplierAdd = 0f;

	private IRulesSemaphore m_semaphore2;
	private float m_ligthRes;
	private float m_mediumRes;
	private float m_heavyRes;
	private CBaseStatus m_invStatus;

	public override void Start()
	{
		base.Start();
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] { ERules.WALK, ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.TURN });
		// Unlike m_semaphore, this set leaves WALK and TURN open, so the actor can keep moving and
		// turning while deployed.
		m_semaphore2 = Actor.GetRules().GetSemaphore(new ERules[] { ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL });
		DeactiveChainAreaRPC();
		// Disabling the area at Start means it can only hit between OnDeploy and end or interrupt.
		// This callback also switches it off when life reaches zero.
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, (id, data) => DeactiveChainAreaRPC());
	}

	protected override void OnUse()
	{
		base.OnUse();
		// here, we change the HitResistances to some very high value
		m_ligthRes = Actor.m_hitResistance.m_lightPerc;
		m_mediumRes = Actor.m_hitResistance.m_mediumPerc;
		m_heavyRes = Actor.m_hitResistance.m_heavyPerc;
		Actor.ExternalExecute(new CChangeHitResistanceCmd(Actor, 2, 2, 2));
		m_invStatus = Actor.AddStatus(new CStatusInvincible(Actor, 1f, true));
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		m_semaphore.Unlock();
		// The IsFree check stops the speed bonus from stacking. The matching checks in OnEnd and
		// OnInterrupt remove the bonus only when it was applied.
		if (m_semaphore2.IsFree())
		{
			m_semaphore2.Lock();

			Actor.m_motorEngine.AffectMoveSpeedByPercentage(m_speedMultiplierAdd);
		}
		ActiveChainAreaRPC();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		if (!m_semaphore.IsFree())
			m_semaphore.Unlock();
		if (!m_semaphore2.IsFree())
		{
			m_semaphore2.Unlock();
			Actor.m_motorEngine.AffectMoveSpeedByPercentage(-m_speedMultiplierAdd);
		}
		if (m_invStatus != null)
			Actor.RemoveThisStatusOnly(m_invStatus);
		// here, we change the HitResistances to their basics
		Actor.ExternalExecute(new CChangeHitResistanceCmd(Actor, m_ligthRes, m_mediumRes, m_heavyRes));
		DeactiveChainAreaRPC();
	}

	protected override void OnEnd()
	{
		base.OnEnd();
		if (!m_semaphore2.IsFree())
		{
			m_semaphore2.Unlock();
			Actor.m_motorEngine.AffectMoveSpeedByPercentage(-m_speedMultiplierAdd);
		}
		if (m_invStatus != null)
			Actor.RemoveThisStatusOnly(m_invStatus);
		// here, we change the HitResistances to their basics
		Actor.ExternalExecute(new CChangeHitResistanceCmd(Actor, m_ligthRes, m_mediumRes, m_heavyRes));
		DeactiveChainAreaRPC();
	}

	public bool EnemyOnHitArea()
	{
		if (!Actor.CanAnd(ERules.CAST) && !Actor.CanAnd(ERules.ATTACK))
			return false;

		GameObject[] gos = m_damageAndReflectArea.GetComponent<CInsideColliderCheck>().GetWhowsInside().ToArray();
		Collider[] cols = CGameplayUtilities.GetAliveActors(gos);
		return (cols.Length > 0);
	}

	public override bool CanUse()
	{
		return base.CanUse() && Actor.CanAnd(ERules.ATTACK) && Actor.CanAnd(ERules.CAST);
	}

	protected void ActiveChainAreaRPC()
	{
		m_damageAndReflectArea.collider.enabled = true;
	}

	protected void DeactiveChainAreaRPC()
	{
		m_damageAndReflectArea.collider.enabled = false;
	}
}
