/*
 * Apply replaces the base steps: for actors that CNetwork reports as mine, it only enchants their
 * CHeroActor, if they have one.
 */
using UnityEngine;

public abstract class CEnchantmentDefinition : CHeroEquipmentDefinition
{
	public abstract void Enchant (CHeroActor actor);

	public override void Apply(GameObject actorGO)
	{
		if (!CNetwork.IsMine(actorGO))
			return;

		CHeroActor actor = actorGO.GetComponent<CHeroActor>();
		
		if (actor)
		{
			Enchant(actor);
		}
	}
}
