/*
 * Raises the hero's maximum super count by m_bonusPotions through a command executed on the hero.
 */
using UnityEngine;


public class CEnchantArmorBackpack : CArmorEnchantmentDefinition
{

	public int m_bonusPotions = 1;

	override public void Enchant(CHeroActor actor)
	{
		actor.ExternalExecute(new CChangeSuperCountMaxCmd(actor, m_bonusPotions));
	} 
}
