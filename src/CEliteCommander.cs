using System.Collections.Generic;
using UnityEngine;

public class CEliteCommander : CEliteDescription
{
	private CActor m_actor;

	private CBaseStatus m_invStatus;

	private List<CActor> m_minions = new List<CActor>();

	public CEliteCommander()
	{
	}

	private void Update()
	{
		if (m_actor == null || m_invStatus == null)
		{
			return;
		}
		// Walk backwards so RemoveAt does not shift entries not yet checked; destroyed or dead
		// minions are dropped.
		int num = m_minions.Count - 1;
		while (num >= 0)
		{
			if (m_minions[num] == null || m_minions[num].IsDead())
			{
				m_minions.RemoveAt(num);
			}
			num--;
		}
		// Once no minion is left the invincibility is removed once; clearing the handle stops
		// later frames from running this.
		if (m_minions.Count <= 0)
		{
			m_actor.RemoveThisStatusOnly(m_invStatus);
			m_invStatus = null;
		}
	}

	public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
	{
		foreach (GameObject current in eliteMonsters)
		{
			if (current == null)
			{
				return;
			}
			CActor component = current.GetComponent<CActor>();
			if (actor)
			{
				m_minions.Add(component);
			}
		}
		m_actor = actor;
		m_invStatus = actor.AddStatus(new CStatusInvincible(actor, 10f, true));
	}
}
