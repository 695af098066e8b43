using UnityEngine;

public class CStatusTurnSpeedBoost : CTimeBasedStatus
{
	/// <summary>
	/// Not a singleton, so several boosts can stack at once.
	/// </summary>
	protected float m_power;
    /// <summary>
    /// Turn speed captured on enter; exit subtracts power instead of restoring it, so overlapping
    /// boosts may end in any order.
    /// </summary>
    protected float m_originalTurnSpeed;
	
    public CStatusTurnSpeedBoost(CActor p_actor, float p_dueTime, float p_power, bool isPermanent)
		: base(p_actor, p_dueTime, isPermanent, false)
    {
        m_power = p_power;
    }

    public override void OnEnterFocus()
    {
        CBaseMotorEngine engine = m_actor.GetComponent<CBaseMotorEngine>();

        m_originalTurnSpeed = engine.GetTurningSpeed();
        engine.AffectTurnSpeed(m_power);
    }

    public override void OnExitFocus()
    {
        CBaseMotorEngine engine = m_actor.GetComponent<CBaseMotorEngine>();
        engine.AffectTurnSpeed(-m_power);
    }

    public override float GetPriority()
    {
        return m_power;
    }
}
