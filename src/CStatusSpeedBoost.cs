/*
 * Adds a flat speed bonus while in focus and, when given an acceleration, reshapes it in three
 * steps as time percent drops past 0.9, 0.2 and 0.1: up by the acceleration, then down by half of
 * it twice, ending at the start value.
 */
using UnityEngine;

public class CStatusSpeedBoost : CTimeBasedStatus, IClockedStatus
{
    /// <summary>
    /// Counts the steps already taken, 0 to 3; at most one step runs per tick.
    /// </summary>
    int m_state;
    float m_actualPower;
    float m_accel;

    public CStatusSpeedBoost(CActor actor, float dueTime, float initialPower, float accel, bool isPermanent) : base( actor, dueTime, isPermanent, false)
    {
        m_actualPower = initialPower;
        m_accel = accel;
    }
    
    public CStatusSpeedBoost(CActor actor, float dueTime, float initialPower, bool isPermanent) : base(actor, dueTime, isPermanent, false)
    {
        m_actualPower = initialPower;
        m_accel = 0;
    }

    public override void OnEnterFocus()
    {
        m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(m_actualPower);
    }
    public override void OnExitFocus()
    {
        m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(-m_actualPower);
    }

    public void Tick()
    {
        // The constructor without acceleration sets it to 0, which keeps the bonus fixed.
        if (m_accel == 0)
            return;
        
        // Each step removes the current bonus before adding the new one, so the motor carries one
        // bonus; example: initial 2, acceleration 4 goes 2, 6, 4, 2.
        if (m_state == 0 && GetTimePercent() < 0.9)
        {
            m_state++;
            m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(-m_actualPower);
            m_actualPower += m_accel;
            m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(+m_actualPower);
        }
        else if (m_state == 1 && GetTimePercent() < 0.2)
        {
            m_state++;
            m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(-m_actualPower);
            m_actualPower -= m_accel / 2;
            m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(+m_actualPower);
        }
        else if (m_state == 2 && GetTimePercent() < 0.1)
        {
            m_state++;
            m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(-m_actualPower);
            m_actualPower -= m_accel / 2;
            m_actor.GetComponent<CBaseMotorEngine>().AffectMoveSpeedByValue(+m_actualPower);
        }
    }

    public override float GetPriority()
    {
        return m_actualPower;
    }
}
