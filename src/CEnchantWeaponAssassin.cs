/*
 * Gives the hero an assassin status that carries m_extraDamage and m_lifeThreshold.
 */
using UnityEngine;

public class CEnchantWeaponAssassin : CWeaponEnchantmentDefinition
{
	public float m_lifeThreshold = 0.25f;
	public float m_extraDamage = 0.5f;

	override public void Enchant(CHeroActor actor)
	{ 
		actor.AddStatus(new CStatusAssassin(actor, 10f, true, m_extraDamage, m_lifeThreshold));
	}
}
