using UnityEngine;

public class CEnchantWeaponRecharge : CWeaponEnchantmentDefinition
{
	public float m_cooldownReduction = 0.5f;

	override public void Enchant(CHeroActor actor)
	{
		// The value is negated, so 0.5 becomes -0.5, a change that shortens cooldowns.
		actor.AddStatus(new CStatusCooldownChange(actor, 10f, true, -m_cooldownReduction));
	}
}
