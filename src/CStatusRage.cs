/*
 * Enrages the actor while in focus: faster movement and turning, shorter melee cooldown, extra
 * armor, a higher damage multiplier and a replaced hit-resistance set. Exit reverses each change,
 * restoring the saved resistance object.
 */
using UnityEngine;

public class CStatusRage : CTimeBasedStatus
{
	CHitResistanceInfo m_hitResistance;
	CHitResistanceInfo m_oldHitResistance;
    float m_moveMultiplier = 1;
    float m_cooldownMultiplier = 0.5f;
    float m_damageMultiplier = 2;
    float m_extraArmor = 0.5f;

    public CStatusRage(CActor actor, float dueTime, bool isPermanent, float moveMultiplier, float cooldownMultiplier, float extraArmor, float damageMultiplier, CHitResistanceInfo hitResistance) : base(actor, dueTime, isPermanent, true)
    {
        // Stored as an offset: a multiplier of 1.5 becomes 0.5, the percentage used for speed and
        // turn changes.
        m_moveMultiplier = moveMultiplier - 1;
        m_cooldownMultiplier = cooldownMultiplier;
        m_extraArmor = extraArmor;
        m_damageMultiplier = damageMultiplier;
		
		m_hitResistance = hitResistance;
    }

    public override float GetPriority()
    {
        return 1;
    }
    public override void OnEnterFocus()
    {
        m_actor.m_motorEngine.m_moveSpeed.AffectByPercentage(m_moveMultiplier);
        m_actor.m_motorEngine.AffectTurnSpeedByPercentage(m_moveMultiplier);
        m_actor.ChangeArmor(m_extraArmor);

		// The current resistance is saved here and put back on exit, so exit relies on enter
		// having run first.
		m_oldHitResistance = m_actor.m_hitResistance;
		m_actor.m_hitResistance = m_hitResistance;

        CMeleeAttack melee = m_actor.gameObject.GetComponent<CMeleeAttack>();
        // Cooldown is multiplied here and divided on exit; example: 1.0 s with 0.5 becomes 0.5 s,
        // then back to 1.0 s.
        if (melee != null)
            melee.m_cooldown = melee.m_cooldown * m_cooldownMultiplier;

        m_actor.ChangeDamageMultiplier(m_damageMultiplier);
    }
    public override void OnExitFocus()
    {
        m_actor.m_motorEngine.m_moveSpeed.Revert();
        m_actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_moveMultiplier);

		m_actor.m_hitResistance = m_oldHitResistance;

        CMeleeAttack melee = m_actor.gameObject.GetComponent<CMeleeAttack>();
        if (melee != null)
            melee.m_cooldown = melee.m_cooldown / m_cooldownMultiplier;

        m_actor.ChangeArmor(-m_extraArmor);

        m_actor.ChangeDamageMultiplier(-m_damageMultiplier);
    }
}
