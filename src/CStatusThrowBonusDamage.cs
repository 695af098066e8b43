/*
 * Singleton timed status that only carries a throw damage bonus, which other code reads through
 * GetDamageBonus; gaining or losing focus changes nothing.
 */
using UnityEngine;

public class CStatusThrowBonusDamage : CTimeBasedStatus
{
	int m_damageBonus;
	
    public CStatusThrowBonusDamage(CActor actor, float dueTime, bool isPermanent, int damageBonus)
		: base(actor, dueTime, isPermanent, true)
    {
        m_damageBonus = damageBonus;
    }

    public override void OnEnterFocus()
    {
		
    }

    public override void OnExitFocus()
    {
		
    }

    public int GetDamageBonus()
    {
        return m_damageBonus;
    }
}
