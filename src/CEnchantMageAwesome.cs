/*
 * If the hero has the ray skill, lengthens its max duration by m_rateIncrement of itself, so 0.2
 * turns 10 into 12.
 */
using UnityEngine;

public class CEnchantMageAwesome : CClassSpecificEnchantmentDefinition
{
	public float m_rateIncrement = 0.2f;

	override public void Enchant(CHeroActor actor)
	{
		CSkillRayOfAwesome superSkill = actor.GetComponent<CSkillRayOfAwesome>();
		if (superSkill)
			superSkill.m_maxDuration += superSkill.m_maxDuration * m_rateIncrement;
	}
}
