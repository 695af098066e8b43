/*
 * Changes the hero's raise speed multiplier by m_raiseSpeedBonus, which defaults to 0.5.
 */
using UnityEngine;

public class CEnchantArmorMedic : CArmorEnchantmentDefinition
{
	public float m_raiseSpeedBonus = 0.5f;

	override public void Enchant(CHeroActor actor)
	{
		actor.ChangeRaiseSpeedMultiplier(m_raiseSpeedBonus);
	} 
}
