/*
 * Executes a hit resistance change on the hero with the arguments 0, 0 and 1f.
 */
using UnityEngine;

public class CEnchantArmorOfTheWall : CArmorEnchantmentDefinition
{

	override public void Enchant(CHeroActor actor)
	{
		actor.ExternalExecute(new CChangeHitResistanceCmd(actor, 0, 0, 1f));
	} 
}
