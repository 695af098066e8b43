/*
 * Adds m_extraArmor, which defaults to 0.2, to the hero's armor through an armor change command.
 */
using UnityEngine;

public class CEnchantArmorProtection : CArmorEnchantmentDefinition
{
	public float m_extraArmor = 0.2f;


	override public void Enchant(CHeroActor actor)
	{
		actor.ExternalExecute(new CChangeArmorCmd(actor, m_extraArmor));
	} 
}
