/*
 * Base component that turns an actor into an elite. _Elitificate applies the inspector stat
 * values, then calls the virtual Elitificate hook so a subclass can add its own effect. It then
 * broadcasts RPC_ElitificateView so every peer enlarges the actor and runs the ElitificateView
 * hook.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEliteDescription : CCriticalComponent
{
	public GameObject[] m_impossibleEnemies;

	public int m_maxLifeBonus;

	public int m_armor;

	public float m_damageMultiplier;

	public float m_moveSpeedMultiplier;

	public EEliteType m_type;

	public CEliteDescription()
	{
	}

	private void Update()
	{
	}

	public void _Elitificate(CActor actor, List<GameObject> eliteMonsters)
	{
		CGPLife life = actor.GetComponent<CGPLife>();
		life.ChangeMaxLife(m_maxLifeBonus);
		life.m_armor = m_armor;
		actor.m_hitResistance.ChangeResistance(EHitIntensity.HEAVY_HIT, 1f);
		actor.m_hitResistance.ChangeResistance(EHitIntensity.MEDIUM_HIT, 1f);
		actor.m_hitResistance.ChangeResistance(EHitIntensity.LIGHT_HIT, 1f);
		actor.ChangeDamageMultiplier(m_damageMultiplier);
		actor.AffectMoveSpeed(m_moveSpeedMultiplier);
		actor.m_statusClass = EStatusClass.ENEMY_SPECIAL;
		actor.GetComponent<CGPDropper>().m_dropClass = EDropClass.MONSTER_ELITE;
		// The hook runs before the RPC is sent, so a subclass that sets m_type here has that value
		// passed to the view call.
		Elitificate(actor, eliteMonsters);
		CNetwork.Call("RPC_ElitificateView", this, RPCMode.AllBuffered, new object[]
		{
			actor,
			m_type
		});
	}

	[CriticalRPC]
	protected void RPC_ElitificateView(CActor actor, EEliteType eliteType)
	{
		if (actor is CEnemyActor)
		{
			((CEnemyActor)actor).SetEliteType(eliteType);
		}
		// Multiplies the current scale rather than setting it, so each run of this RPC grows the
		// actor again, for example from 1 to 1.7.
		actor.gameObject.transform.localScale = actor.gameObject.transform.localScale * 1.7f;
		ElitificateView(actor);
	}

	[CriticalRPC]
	public void SetParent(GameObject parent, GameObject go)
	{
		go.transform.parent = parent.transform;
	}

	public virtual void Elitificate(CActor actor, List<GameObject> eliteMonsters)
	{
	}

	public virtual void ElitificateView(CActor actor)
	{
	}

	/// <summary>
	/// Compares the runtime types of the CEnemyActor components and returns false on the first
	/// match. An empty array always allows the actor.
	/// </summary>
	public bool CanUse(GameObject go)
	{
		for (int i = 0; i < m_impossibleEnemies.Length; i++)
		{
			if (go.GetComponent<CEnemyActor>().GetType() == m_impossibleEnemies[i].GetComponent<CEnemyActor>().GetType())
			{
				return false;
			}
		}
		return true;
	}
}
