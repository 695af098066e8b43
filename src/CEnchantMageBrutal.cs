/*
 * If the hero has the ray skill, its enter command applies a damage multiplier of
 * m_baseAttackMultiplier, its exit command clears it, and the ray turns red. This assignment
 * replaces any enter or exit commands set before it.
 */
using UnityEngine;

public class CEnchantMageBrutal : CClassSpecificEnchantmentDefinition
{
	public float m_baseAttackMultiplier = 1.2f;


	override public void Enchant(CHeroActor actor)
	{
		CSkillRayOfAwesome superSkill = actor.GetComponent<CSkillRayOfAwesome>();
		if (superSkill)
		{
			superSkill.EnterCommand = new CChangeDamageMultiplierCmd(actor, m_baseAttackMultiplier);
			superSkill.ExitCommand = new CClearDamageMultiplerCmd(actor);

			superSkill.SetRayColor(Color.red);
		}
	} 
}
