/*
 * Sets the hero's damage multiplier to m_damageBonus, which defaults to 1.2.
 */
using UnityEngine;

public class CEnchantWeaponCruel : CWeaponEnchantmentDefinition
{
	public float m_damageBonus = 1.2f;

	override public void Enchant(CHeroActor actor)
	{
		actor.ChangeDamageMultiplier(m_damageBonus);
	}
}
