/*
 * Grants the elite actor an invincibility status that lasts while its escorts live, then drops it.
 * Elitificate records the escorts, the actor and the status handle, and Update checks each frame
 * for the moment the escort list becomes empty.
 */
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
		// Walks the list from the end so RemoveAt does not shift entries that have not yet been
		// checked.
		int i = m_minions.Count - 1;
		while (i >= 0)
		{
			if (m_minions[i] == null || m_minions[i].IsDead())
			{
				m_minions.RemoveAt(i);
			}
			i--;
		}
		if (m_minions.Count <= 0)
		{
			m_actor.RemoveThisStatusOnly(m_invStatus);
			// Clearing the handle makes later frames return at the guard above, so the status is
			// removed only once.
			m_invStatus = null;
		}
	}

	public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
	{
		foreach (GameObject monster in eliteMonsters)
		{
			// A null entry returns before m_actor and m_invStatus are set, which leaves Update
			// doing nothing.
			if (monster == null)
			{
				return;
			}
			CActor minion = monster.GetComponent<CActor>();
			if (actor)
			{
				m_minions.Add(minion);
			}
		}
		m_actor = actor;
		m_invStatus = actor.AddStatus(new CStatusInvincible(actor, 10f, true));
	}
}
