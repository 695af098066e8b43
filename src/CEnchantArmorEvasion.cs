/*
 * Makes the hero invulnerable while rolling, by executing a command on the hero.
 */
using UnityEngine;

public class CEnchantArmorEvasion : CArmorEnchantmentDefinition
{

	override public void Enchant(CHeroActor actor)
	{
		actor.ExternalExecute(new CInvulnerableOnRollCmd(actor, true));
	} 
}
