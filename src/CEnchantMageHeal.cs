/*
 * If the hero has the ray skill, its enter command heals m_healPerSeconds over time, its exit
 * command clears that life change, and the ray turns green. Any earlier enter or exit commands are
 * replaced.
 */
using UnityEngine;

public class CEnchantMageHeal : CClassSpecificEnchantmentDefinition
{
	public int m_healPerSeconds = 15;

	override public void Enchant(CHeroActor actor)
	{
		CSkillRayOfAwesome superSkill = actor.GetComponent<CSkillRayOfAwesome>();
		if (superSkill)
		{
			superSkill.EnterCommand = new CHealOverTimeCmd(actor, m_healPerSeconds, 10f, true);
			superSkill.ExitCommand = new CClearChangeLifePerSecondsCmd(actor);

			superSkill.SetRayColor(Color.green);
		}
	}
}
