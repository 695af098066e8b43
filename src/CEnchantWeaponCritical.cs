/*
 * Gives the hero a status that changes critical chance by m_value, which defaults to 0.2.
 */
using UnityEngine;

public class CEnchantWeaponCritical : CWeaponEnchantmentDefinition
{
	public float m_value = 0.2f;

	override public void Enchant(CHeroActor actor)
	{
		actor.AddStatus(actor, new CStatusChangeCriticalChance(actor, 1f, true, m_value));
	} 
}
