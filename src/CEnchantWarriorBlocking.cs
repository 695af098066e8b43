/*
 * If the hero has the block skill, multiplies its max shield life by m_multiplier, so 2 turns 100
 * into 200.
 */
using UnityEngine;

public class CEnchantWarriorBlocking : CClassSpecificEnchantmentDefinition
{
	public float m_multiplier = 2f;


	override public void Enchant(CHeroActor actor)
	{
		CSkillBlock blockSkill = actor.GetComponent<CSkillBlock>();
		if (blockSkill)
			blockSkill.m_maxShieldLife = m_multiplier * blockSkill.m_maxShieldLife;
	}
}
