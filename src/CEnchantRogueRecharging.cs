/*
 * Gives the hero a backstab recharge status when enchanting.
 */
using UnityEngine;

public class CEnchantRogueRecharging : CClassSpecificEnchantmentDefinition
{

	override public void Enchant(CHeroActor actor)
	{
		actor.AddStatus(new CStatusBackstabRecharge(actor));
	}
}
