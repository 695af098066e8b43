/*
 * Gives the elite actor a long-lasting spawn-on-hit status whose chance comes from the inspector,
 * and tags the type as MULTIPLIER.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEliteSplitsOnHit : CEliteDescription
{
	public float m_chanceToSpawnOnHit;

	public CEliteSplitsOnHit()
	{
	}

    public override void Elitificate(CActor actor, List<GameObject> eliteMonsters)
    {
        actor.GetComponent<CStatusSystem>().AddStatus(new CStatusSpawnOnHit(actor, 100000f, m_chanceToSpawnOnHit, true));
        m_type = EEliteType.MULTIPLIER;
    }
}
