/*
 * Gives the hero a violent backstab status that carries m_duration and
 * m_attackPercentageIncrement.
 */
using UnityEngine;

public class CEnchantRogueViolent : CClassSpecificEnchantmentDefinition
{
	public float m_duration = 5f;
	public float m_attackPercentageIncrement = 0.5f;

	override public void Enchant(CHeroActor actor)
	{
		actor.AddStatus(new CStatusBackstabViolent(actor, 10, true, m_duration, m_attackPercentageIncrement));
	}
}
