/*
 * Pulls in every living player standing between m_minRange and m_maxRange of the caster. Each
 * target gets a radial pull centred on the caster, and both of its distance arguments equal that
 * player's current distance. CanUse needs CAST and a clear mind-flayer cooldown. Unless a
 * CDMCommanderFrag component is present, it also needs at least one target in the band.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSkillMindFlayerVortex : CCooldownSkill2
{
	public float m_pushForce;

	public float m_pushFriction;

	public float m_minRange = 15f;

	public float m_maxRange = 40f;

	public override void Start()
	{
		base.Start();
		// Non-commander mini-bosses call Reset on start, and commanders skip it.
		if (!((CMiniBossActor)Actor).IsCommander())
		{
			Reset();
		}
	}

	protected override void OnDeploy()
	{
		CActor[] targets = FindTargets();
		Actor.TriggerEvent(EEvents.MIND_FLAYER_VORTEX_DEPLOY);
		foreach (CActor target in targets)
		{
			CBaseCmd pullCmd = new CPushCmd(Actor, Vector3.Distance(target.transform.position, base.transform.position), Vector3.Distance(target.transform.position, base.transform.position), EPushHitType.RADIAL_PULL);
			pullCmd.Origin = base.transform.position;
			target.ExternalExecute(pullCmd);
		}
		base.OnDeploy();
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
		if (!GetComponent<CDMCommanderFrag>())
		{
			CActor[] targets = FindTargets();
			if (targets.Length == 0)
			{
				return false;
			}
		}
		return base.CanUse();
	}

	public CActor[] FindTargets()
	{
		Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		List<CActor> list = new List<CActor>();
		foreach (Collider collider in players)
		{
			CActor player = collider.GetComponent<CActor>();
			float distance = Vector3.Distance(player.transform.position, base.transform.position);
			// Both bounds are exclusive. For example, with 15 and 40, a player at exactly 15 or 40
			// is skipped.
			if (player && !player.IsDead() && distance > m_minRange && distance < m_maxRange)
			{
				list.Add(player);
			}
		}
		return list.ToArray();
	}
}
