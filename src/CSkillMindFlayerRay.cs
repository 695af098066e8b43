/*
 * Holds a time-warp beam on one player. On deploy it picks the in-range player nearest the
 * caster's facing and applies a negative time warp of m_timeReduction to them. It also starts a
 * networked sound loop and has every peer build a beam from the caster, or from the spawn point,
 * to that player. While the skill runs, the owning instance switches targets if a raycast hits a
 * different player first, and interrupts once the target dies or leaves range. End and interrupt
 * both fade the sound, remove the warp and destroy the beam on all peers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CSkillMindFlayerRay : CCooldownSkill2
{
	public float m_range = 30f;

	public float m_timeReduction;

	private CActor m_target;

	public GameObject m_spawnPoint;

	public GameObject m_timeBeam;

	private CTargetScaleInterpolate m_link;

	private CFxOffset m_raySoundLoop;

	public override void Start()
	{
		base.Start();
		Reset();
	}

	[CriticalDelegate]
	public void Update()
	{
		// Tracking and interruption run only on the instance owned by this peer.
		if (!CNetwork.IsMine(this))
		{
			return;
		}
		if (IsOnCourse() && m_link && m_target)
		{
			RaycastHit raycastHit;
			Physics.Raycast(base.transform.position, (m_target.transform.position - base.transform.position).normalized, out raycastHit, m_range, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
			// A zero hit point is treated as no hit. When another player blocks the line, the warp
			// moves from the old target to the blocker and the beam is re-pointed.
			if (raycastHit.point != Vector3.zero && raycastHit.collider != m_target.collider)
			{
				m_target.ExternalExecute(new CRemoveTimeWarpCmd(Actor));
				m_target = raycastHit.collider.GetComponent<CActor>();
				m_link.SetTargets(base.transform, m_target.transform);
				m_target.ExternalExecute(new CTimeWarpCmd(Actor, 0f - m_timeReduction));
			}
			// The range test here uses the full m_range, while starting the skill needs 80% of it.
			if (Vector3.Distance(m_target.transform.position, base.transform.position) > m_range || m_target.IsDead())
			{
				Interrupt();
			}
		}
		else if (m_link)
		{
			// When the skill is no longer running or the target is gone but a beam remains, the
			// beam is destroyed through CallAll.
			CallAll(delegate
			{
				UnityEngine.Object.Destroy(m_link.gameObject);
			});
		}
	}

	protected override void OnUse()
	{
		base.OnUse();
		Actor.TriggerEvent(EEvents.MIND_FLAYER_RAY_START);
	}

	[CriticalDelegate]
	protected override void OnDeploy()
	{
		m_target = FindBestTarget(false);
		if (m_target == null)
		{
			Interrupt();
			return;
		}
		Actor.TriggerEvent(EEvents.MIND_FLAYER_RAY_DEPLOY);
		m_raySoundLoop = CFxManager.StaticPlay("Enemies/MindFlayer/RayLoop", base.gameObject, EFxControl.NetworkedWithControl);
		m_target.ExternalExecute(new CTimeWarpCmd(Actor, 0f - m_timeReduction));
		// The closure captures this local rather than the field, so later changes to m_target do
		// not affect it.
		CActor temp = m_target;
		CallAll(delegate
		{
			GameObject beam = (GameObject)UnityEngine.Object.Instantiate(m_timeBeam, base.transform.position, Quaternion.identity);
			m_link = beam.GetComponent<CTargetScaleInterpolate>();
			if (m_spawnPoint)
			{
				m_link.RPC_SetTargets(m_spawnPoint.transform, temp.transform);
			}
			else
			{
				m_link.RPC_SetTargets(base.transform, temp.transform);
			}
			m_link.SetMaxDistance(m_range);
		});
		// Base deploy runs only after a target is found, because a missing target returns above.
		base.OnDeploy();
	}

	[CriticalDelegate]
	protected override void OnEnd()
	{
		base.OnEnd();
		if (m_raySoundLoop != null)
		{
			m_raySoundLoop.FadeOut(0.5f);
		}
		if (m_target)
		{
			m_target.ExternalExecute(new CRemoveTimeWarpCmd(Actor));
		}
		CallAll(delegate
		{
			if (m_link)
			{
				UnityEngine.Object.Destroy(m_link.gameObject);
				m_link = null;
			}
		});
	}

	[CriticalDelegate]
	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		if (m_raySoundLoop != null)
		{
			m_raySoundLoop.FadeOut(0.5f);
		}
		if (m_target)
		{
			m_target.ExternalExecute(new CRemoveTimeWarpCmd(Actor));
		}
		CallAll(delegate
		{
			if (m_link)
			{
				UnityEngine.Object.Destroy(m_link.gameObject);
				m_link = null;
			}
		});
	}

	public override bool CanUse()
	{
		if (!Actor.CanAnd(ERules.CAST))
		{
			return false;
		}
		if (((CMindFlayerActor)Actor).MindFlayerIsOnCooldown())
		{
			return false;
		}
		// Uses 80% of m_range, so the skill starts only when a player is well inside the tracking
		// range. For example, a range of 30 gives 24.
		CActor bestTarget = FindBestTarget(true);
		if (bestTarget == null)
		{
			return false;
		}
		Collider[] nearbyEnemies = Physics.OverlapSphere(base.transform.position, 15f, 1 << LayerMask.NameToLayer("Enemy"));
		nearbyEnemies = CGameplayUtilities.GetAliveActors(nearbyEnemies);
		return base.CanUse();
	}

	/// <summary>
	/// Collects players strictly closer than m_range times the factor (1, or 0.8 when p_adjustRange
	/// is set). It returns the one with the smallest planar angle from the caster's facing, or null
	/// if none qualify. On a tie the earlier player in the list is kept.
	/// </summary>
	public CActor FindBestTarget(bool p_adjustRange)
	{
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		List<CActor> list = new List<CActor>();
		float rangeFactor = 1f;
		if (p_adjustRange)
		{
			rangeFactor = 0.8f;
		}
		foreach (Collider collider in players)
		{
			CActor player = collider.GetComponent<CActor>();
			if (player && Vector3.Distance(player.transform.position, base.transform.position) < m_range * rangeFactor)
			{
				list.Add(player);
			}
		}
		CActor result = null;
		if (list.Count > 0)
		{
			float bestAngle = CLinearAlgebra.PlanifiedAngle(Actor.transform.forward, (list[0].transform.position - base.transform.position).normalized);
			result = list[0];
			foreach (CActor item in list)
			{
				float angle = CLinearAlgebra.PlanifiedAngle(Actor.transform.forward, (item.transform.position - base.transform.position).normalized);
				if (angle < bestAngle)
				{
					bestAngle = angle;
					result = item;
				}
			}
		}
		return result;
	}

	public CActor GetTarget()
	{
		return m_target;
	}
}
