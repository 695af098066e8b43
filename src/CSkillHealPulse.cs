/*
 * On the owning instance, every m_cooldown seconds heals each ally the faction reports within
 * m_range by m_healValue, except this object, then raises the heal-pulse event.
 */
using UnityEngine;

public class CSkillHealPulse : CActorComponent 
{
	public float m_cooldown = 5;
	public int m_healValue = 12;
	public float m_range = 10;

	private void Start () 
	{
		if ( CNetwork.IsMine(this) )
		{
			InvokeRepeating("Activate", m_cooldown, m_cooldown);
		}
	}

	void Activate()
	{
		var lista = Actor.GetFaction().GetAllIAidInRange(transform.position, m_range);

		foreach(CActor a in lista)
		{
			// if we are considering ourselve continue;
			if(a.gameObject == gameObject)
				continue;

			a.ExternalExecute(new CHealCmd(Actor, m_healValue));
		}

		Actor.TriggerEvent(EEvents.HEAL_PULSE_DEPLOY);
	}
}
