/*
 * Gives the hero a martyr status that carries m_healValue, which defaults to 30.
 */
using UnityEngine;

public class CEnchantArmorMartyr : CArmorEnchantmentDefinition
{
	public int m_healValue = 30;

	override public void Enchant(CHeroActor actor)
	{
		actor.AddStatus(new CStatusMartyr(actor, true, m_healValue));
	} 
}
