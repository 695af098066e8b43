/*
 * Turns this actor into a small phoenix. OnUse locks walking, casting and attacking. OnDeploy
 * spawns the small prefab, calls its server-side Reborn with this actor's current life, origin and
 * possession flag, and then kills this actor. An interrupt releases the lock.
 */
using UnityEngine;

public class CSkillFatPhoenixMorph : CClockedBrainTool
{
	public GameObject m_smallPhoenixPrefab;

	private IRulesSemaphore m_semMorph;

	protected override void Awake()
	{
		base.Awake();
		m_semMorph = Actor.GetRules().GetSemaphore(ERules.WALK, ERules.CAST, ERules.ATTACK);
	}

	protected override void OnUse()
	{
		Actor.TriggerEvent(EEvents.PHOENIX_START_MORPH);
		m_semMorph.Lock();
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		GameObject smallPhoenix = (GameObject)CNetwork.Instantiate(m_smallPhoenixPrefab, base.transform.position, base.transform.rotation);
		// The casts require Actor to be a CEnemyActor.
		CNetwork.Call("Reborn", smallPhoenix.GetComponent<CPhoenixSmallActor>(), RPCMode.Server, GetComponent<CGPLife>().GetLife(), ((CEnemyActor)Actor).GetOrigin(), ((CEnemyActor)Actor).IsDMPossessed());
		Actor.Die();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_semMorph.Unlock();
	}
}
