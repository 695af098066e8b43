/*
 * Area stun skill. On deploy it broadcasts StunRPC, which on every peer activates the interaction
 * on m_debugArea and can briefly show that area's renderer. EnemyOnHitArea and GetRange read the
 * same area object, so its contents and its world z scale set both targeting and reach.
 */
using System.Linq;
using UnityEngine;

public class CAreaStunTool : CCooldownSkill2, IRangedTool
{
	public GameObject m_debugArea;
	public float m_debugAreaTime;

	public override void Start()
	{
		base.Start();
		if (m_debugArea && m_debugArea.renderer)
			m_debugArea.renderer.enabled = false;
		m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] { ERules.WALK, ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.TURN });
	}

	protected override void OnUse()
	{
		ActorMouseHelper.ActorMouseExtensionMethods.InstantTurnToMouse(this);
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		// AllBuffered runs the stun on every peer, including the caller, and keeps the call for
		// peers that join later.
		CNetwork.Call("StunRPC", this, RPCMode.AllBuffered);
	}

	[CriticalRPC]
	protected void StunRPC()
	{
		m_debugArea.GetComponent<CActivateInteraction>().Activate();
		var hunter = GetComponent<CTrollHunterBrain>();
		if (hunter)
		{
			hunter.UpdateLastSkill();
		}
		// When m_debugAreaTime is zero or below, the area stays hidden.
		if (m_debugArea && m_debugArea.renderer && m_debugAreaTime > 0)
		{
			m_debugArea.renderer.enabled = true;
			CallAsync(m_debugAreaTime, () => m_debugArea.renderer.enabled = false);
		}
	}

	public bool EnemyOnHitArea()
	{
		if (!Actor.CanAnd(ERules.CAST) && !Actor.CanAnd(ERules.ATTACK))
			return false;

		GameObject[] gos = m_debugArea.GetComponent<CInsideColliderCheck>().GetWhowsInside().ToArray();
		Collider[] cols = CGameplayUtilities.GetAliveActors(gos);
		return (cols.Length > 0);
	}

	public override bool CanUse()
	{
		return base.CanUse() && Actor.CanAnd(ERules.ATTACK);
	}

	public float GetRange()
	{
		return m_debugArea.transform.lossyScale.z;
	}
}
