/*
 * Raises a wrapped damage command's damage when the target's life percent is below the threshold,
 * then hands that command to the target.
 */
using UnityEngine;

public class CAssassinDamageCmd : CBaseCmd, ICompositeCmd {
	public CDamageCmd m_damageCmd;
	public float m_lifeThreshold;
	public float m_extraDamage;

	

	public CAssassinDamageCmd(CActor source, CDamageCmd cmd, float damageBonus, float lifeThreshold) : base (source) {

        m_extraDamage = damageBonus;
		m_lifeThreshold = lifeThreshold;
		m_damageCmd = cmd;
	}

	public override void Execute(CActor actor) {
		CGPLife life = actor.GetComponent<CGPLife>();

		if(life && life.GetLifePercent() < m_lifeThreshold)
        {
			// Adds the bonus fraction and truncates: 40 damage with m_extraDamage 0.5 becomes 40 +
			// 20 = 60.
			m_damageCmd.m_damage += (int)(m_damageCmd.m_damage * m_extraDamage);
		}
		actor.ExternalExecute(m_damageCmd);
	}
}
