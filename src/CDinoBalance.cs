/*
 * Holds per-faction tuning numbers for a dino and pushes them onto a given GameObject's skills,
 * life and actor. Apply fills in cooldowns and armor, then resets and sets the damage multiplier.
 */
using UnityEngine;

public class CDinoBalance : CCriticalComponent
{
	public EFactions m_type;
	
	public float m_dashCooldown;
	public float m_biteCooldown;
	public float m_rangedCooldown;
	
	public float m_damageMultiply;
	public float m_armor;
	
	public void Apply(GameObject go)
	{
		go.GetComponent<CSkillDinoCharge>().m_cooldown = m_dashCooldown;
		go.GetComponent<CRangedAttack2>().m_cooldown = m_rangedCooldown;
		go.GetComponent<CSkillDinoMeleeAttack>().m_cooldown = m_biteCooldown;
		go.GetComponent<CGPLife>().ChangeArmor(m_armor);
		
		CActor actor = go.GetComponent<CActor>();
		
		// The multiplier is reverted before any change. Each Apply therefore starts from the
		// reverted value instead of building on one that an earlier call set.
		actor.RevertDamageMultiplier();
		// Players get m_damageMultiply directly. For others, only the server scales it by the
		// match difficulty; on a client the multiplier stays reverted.
		if (m_type == EFactions.PLAYERS)
		{
			actor.ChangeDamageMultiplier(m_damageMultiply);
		}
		else if (CNetwork.IsServer())
		{
			// Example: m_damageMultiply 1.5 with a MonsterDamageMultiplier of 2 gives an applied
			// multiplier of 3.
			float m_monsterDamageMultiplier = CMatchController.GetInstance().DifficultyObject.MonsterDamageMultiplier;
			actor.ChangeDamageMultiplier(m_damageMultiply * m_monsterDamageMultiplier);
		}
	}
}
