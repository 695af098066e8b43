/*
 * Heals allies when the carrier reaches zero life: while in focus it listens for that event, then
 * heals every other player's actor by the stored amount with the carrier as source. Priority is
 * the heal amount.
 */
using UnityEngine;

public class CStatusMartyr : CBaseStatus
{
	int m_healValue;

	public CStatusMartyr(CActor actor, bool isPermanent, int healValue) : base(actor, isPermanent, false) 
	{
		m_healValue = healValue;
	}
	
	public override void OnEnterFocus () 
	{
		m_actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath); 
	}
	
	public override void OnExitFocus () 
	{
		m_actor.RemoveEventCallback(EEvents.ON_ZERO_LIFE, OnDeath); 
	}
	
	void OnDeath(EEvents ev, object data)
	{
		Collider[] heroes = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
		for(int i = 0; i < heroes.Length; i++)
		{
			CActor actor = heroes[i].GetComponent<CActor>();
			// Skips players without an actor and the carrier itself.
			if (actor && actor != m_actor)
			{
				actor.ExternalExecute(new CHealCmd(m_actor, m_healValue));	
			}
		}
	}
	
	public override float GetPriority()
	{
		return m_healValue;	
	}
}
