/*
 * Gives the elite actor and each escort that has a CActor the same invisibility status, then tags
 * the elite type as NINJA.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEliteNinjaMonsters : CEliteDescription
{
	public CEliteNinjaMonsters()
	{
	}

	public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
	{
		actor.AddStatus(new CStatusInvisible(actor, 1f, true, 0.4f));
		for (int i = 0; i < eliteMonsters.Count; i++)
		{
			CActor escort = eliteMonsters[i].GetComponent<CActor>();
			// Escorts that have no CActor component are skipped.
			if (escort)
			{
				escort.AddStatus(new CStatusInvisible(escort, 1f, true, 0.4f));
			}
		}
		m_type = EEliteType.NINJA;
	}
}
