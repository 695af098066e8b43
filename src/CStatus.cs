/*
 * Two statuses that add m_power to a DM actor's limits on entering focus and subtract it on exit,
 * one for hand size and one for mana. Both ignore actors that are not CDMActor and report priority
 * 1.
 */
using UnityEngine;

public class CStatusHandSizeRaise : CBaseStatus
{
    int m_power;

    public CStatusHandSizeRaise(CActor actor, int p_power, bool isPermanent)
        : base(actor, isPermanent, false)
    {
        m_power = p_power;
    }

    public override void OnEnterFocus()
    {
        if (m_actor is CDMActor)
        {
            (m_actor as CDMActor).ChangeHandSize(m_power);
        }
    }

    public override void OnExitFocus()
    {
        if (m_actor is CDMActor)
        {
            (m_actor as CDMActor).ChangeHandSize(-m_power);
        }
    }

    public override float GetPriority()
    {
        return 1f;
    }
}

public class CStatusManaRaise : CBaseStatus
{
    int m_power;

    public CStatusManaRaise(CActor actor, int p_power, bool isPermanent)
        : base(actor, isPermanent, false)
    {
        m_power = p_power;
    }

    public override void OnEnterFocus()
    {
        if (m_actor is CDMActor)
        {
            (m_actor as CDMActor).ChangeMana(m_power, true);
        }
    }

    public override void OnExitFocus()
    {
        if (m_actor is CDMActor)
        {
            (m_actor as CDMActor).ChangeMana(-m_power, false);
        }
    }

    public override float GetPriority()
    {
        return 1f;
    }
}
