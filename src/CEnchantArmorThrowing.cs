/*
 * Adds a throw bonus damage status to the hero that carries m_damageBonus, which defaults to 120.
 */
using UnityEngine;

public class CEnchantArmorThrowing : CArmorEnchantmentDefinition
{
	public int m_damageBonus = 120;

	override public void Enchant(CHeroActor actor)
	{
		actor.AddStatus(new CStatusThrowBonusDamage(actor, 1, true,m_damageBonus));
	} 
}
