/*
 * A super skill that teleports behind nearby enemies and backstabs them. CanUse requires at least
 * one visible, living, basic, non-invulnerable enemy in m_range. OnBegin locks movement and
 * actions, grants one second of invincibility and starts the Jumping coroutine. For up to
 * m_numberOfJumps jumps, the coroutine teleports behind a random target and uses m_meleeAttack,
 * then stuns every living enemy in m_stunRange and releases everything. OnInterrupt stops the
 * coroutine and does the same release.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CSkillShadowRun : CSuperSkill2
{
	public int m_numberOfJumps = 3;
	public CRogueMeleeAttack m_meleeAttack;
	public float m_range = 8f;
	public float m_stunRange = 8f;
	public float m_stunTime = 2f;
	
	private CBaseStatus m_inv;
	private int m_jumpsLeft;
	private bool m_jumping;
	protected IRulesSemaphore m_semaphore2;

	public override bool CanUse()
	{
		// A run in progress blocks reuse until the coroutine or OnInterrupt clears m_jumping.
		if(m_jumping) return false;
		if(!base.CanUse())
		{
			return false;
		}
		if (GetPotentialTargets().Length == 0) return false;
		return true;
	}

	protected override void OnBegin()
	{
		base.OnBegin();
		// Fetched again on every begin. This lock and m_inv are released either at the end of
		// Jumping or in OnInterrupt.
		m_semaphore2 = Actor.GetRules().GetSemaphore(new ERules[] { ERules.WALK, ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL });
		m_semaphore2.Lock();
		m_jumpsLeft = m_numberOfJumps;
		Actor.TriggerEvent(EEvents.SHADOWRUN_CAST, this);
		StartCoroutine("Jumping");
		// Invincibility lasts 1 second and can expire before all jumps finish.
		m_inv = Actor.AddStatus(new CStatusInvincible(Actor, 1f, true));
	}

	private IEnumerator Jumping()
	{
		m_jumping = true;
		while (m_jumpsLeft > 0)
		{
			// Waits a frame at a time while the previous backstab plays or the melee attack cannot
			// be used; this does not use up a jump.
			if (m_meleeAttack.IsBackstabbing() || !m_meleeAttack.CanUse()) yield return null;
			else
			{
				Collider[] enemies = GetPotentialTargets();
				// The run ends early when no target is left, and the final stun still applies.
				if (enemies.Length == 0) break;
				// Random.Range with int bounds excludes the upper bound, so any index from 0 to
				// Length - 1 can be picked.
				Collider target = enemies[UnityEngine.Random.Range(0, enemies.Length)];
				Actor.TriggerEvent(EEvents.SHADOWRUN_TELEPORT_OUT, this);
				// Lands one unit behind the target, measured along the target's facing.
				transform.position = target.transform.position - target.transform.forward;
				Actor.TriggerEvent(EEvents.SHADOWRUN_TELEPORT_IN, this);
				m_meleeAttack.Use();
				Actor.TriggerEvent(EEvents.SHADOWRUN_BACKSTAB, this);
				m_jumpsLeft--;
			}
		}
		// The closing stun reaches living enemies in m_stunRange, whether or not they could be
		// jumped to.
		var colliders = Physics.OverlapSphere(transform.position, m_stunRange, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());
        colliders = CGameplayUtilities.GetAliveActors<Collider>(colliders);
		for (int i = 0; i < colliders.Length; ++i)
		{
		    var enemy = colliders[i].GetComponent<CActor>();
			if (enemy) enemy.ExternalExecute(new CStunCmd(Actor, false, m_stunTime, false, EDamageType.NORMAL));
		}
		m_jumping = false;
		m_semaphore2.Unlock();
		Actor.RemoveThisStatusOnly(m_inv);
	}
	
	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		// Interrupting stops the coroutine, so the coroutine's own unlock at the end does not run.
		if (m_jumping)
		{
			StopCoroutine("Jumping");
			m_jumping = false;
			m_semaphore2.Unlock();
			Actor.RemoveThisStatusOnly(m_inv);
		}
	}

	private Collider[] GetPotentialTargets()
	{
		var colliders = Physics.OverlapSphere(transform.position, m_range, CGameDirector.GetInstance().GetLayerRepository().GetEnemyLayersValue());
		colliders = CGameplayUtilities.GetAliveActors<Collider>(colliders);
		colliders = CGameplayUtilities.GetFiltredActors(colliders, delegate(Collider col)
		{
			// Only basic enemies that are not invulnerable qualify; null colliders are dropped.
			if (col == null) return false;
			CEnemyActor en = col.GetComponent<CEnemyActor>();
			return en != null && en.IsBasicEnemy() && !en.IsInvulnerable();
		});
		List<Collider> _collidersResult = new List<Collider>();
		for (int i = 0; i < colliders.Length; i++)
		{
			// Enemies behind walls are dropped, so the user is never teleported through one.
			if (!CUnityUtils.WallsBetween(transform.position, colliders[i].transform.position))
				_collidersResult.Add(colliders[i]);
		}
		return _collidersResult.ToArray();
	}
}
