/*
 * Turns a small phoenix into a fat one. OnUse locks walking, casting and turning. OnDeploy spawns
 * the fat prefab and calls its server-side Born with current life, origin, possession and bounty
 * flags, then records the morph in m_morphed and kills this actor. An interrupt releases the lock.
 */
using UnityEngine;

public class CSkillSmallPhoenixMorph : CClockedBrainTool
{
	public GameObject m_fatPhoenixPrefab;

	public int m_toMorphLasers = 4;

	private IRulesSemaphore m_semMorph;

	private bool m_morphed;

	protected override void Awake()
	{
		base.Awake();
		m_semMorph = Actor.GetRules().GetSemaphore(ERules.WALK, ERules.CAST, ERules.TURN);
	}

	protected override void OnUse()
	{
		Actor.TriggerEvent(EEvents.PHOENIX_START_MORPH);
		m_semMorph.Lock();
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject fatPhoenix = (GameObject)CNetwork.Instantiate(m_fatPhoenixPrefab, base.transform.position, base.transform.rotation);
		CNetwork.Call("Born", fatPhoenix.GetComponent<CPhoenixFatActor>(), RPCMode.Server, GetComponent<CGPLife>().GetLife(), ((CEnemyActor)Actor).GetOrigin(), ((CEnemyActor)Actor).IsDMPossessed(), ((CEnemyActor)Actor).HasDMBountyOn());
		m_morphed = true;
		Actor.Die();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_semMorph.Unlock();
	}

	public bool Xunxo()
	{
		return m_morphed;
	}

	public override bool CanUse()
	{
		if (!Actor.CanAnd(ERules.CAST))
		{
			return false;
		}
		// A possessed phoenix only needs an idle tool state. Otherwise the sibling CSkillOwlLaser
		// must have fired at least m_toMorphLasers times (4 by default).
		if (((CEnemyActor)Actor).IsDMPossessed())
		{
			return m_toolState == EClockedToolState.IDLE;
		}
		return GetComponent<CSkillOwlLaser>().GetLaserCount() >= m_toMorphLasers;
	}
}
