/*
 * If the hero has the block skill, cuts its max shield life by m_resistanceDecrement of itself, so
 * 0.3 turns 100 into 70. It then activates thorns with m_thornRadius and m_thornDamage.
 */
using UnityEngine;

public class CEnchantWarriorThorns : CClassSpecificEnchantmentDefinition
{
	public float m_resistanceDecrement = 0.3f;
	public float m_thornRadius = 6f;
	public int m_thornDamage = 10;

	override public void Enchant(CHeroActor actor)
	{
		CSkillBlock blockSkill = actor.GetComponent<CSkillBlock>();
		if (blockSkill)
		{
			blockSkill.m_maxShieldLife -= m_resistanceDecrement * blockSkill.m_maxShieldLife;;
			blockSkill.ActivateThorns(m_thornRadius, m_thornDamage);
		}
	}
}
