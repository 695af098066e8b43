/*
 * If the hero has the block skill, multiplies both max shield life and shield regen rate by
 * m_multiplier, so 3 turns 100 into 300. It also sets the skill's move lock on.
 */
using UnityEngine;

public class CEnchantWarriorTowering : CClassSpecificEnchantmentDefinition
{
	public float m_multiplier = 3f;

	override public void Enchant(CHeroActor actor)
	{
		CSkillBlock blockSkill = actor.GetComponent<CSkillBlock>();
		if (blockSkill)
		{
			blockSkill.m_maxShieldLife = m_multiplier * blockSkill.m_maxShieldLife;
			blockSkill.m_shieldRegenRate = m_multiplier * blockSkill.m_shieldRegenRate;

			blockSkill.SetMoveLock(true);
		}
	} 
}
