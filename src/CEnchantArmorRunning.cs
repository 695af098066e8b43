/*
 * Changes the hero's move speed by m_extraMoveSpeed, which defaults to 0.2.
 */
using UnityEngine;

public class CEnchantArmorRunning : CArmorEnchantmentDefinition
{
	public float m_extraMoveSpeed = 0.2f;

	override public void Enchant(CHeroActor actor)
	{
		actor.AffectMoveSpeed(m_extraMoveSpeed);
	} 
}
