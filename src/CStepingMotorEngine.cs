/*
 * Makes the motor move in pulses: while moving, Update alternates a stepping phase lasting
 * m_stepDuration with a pause of m_stepSpacing, and Move only runs during stepping, so external
 * move vectors are paused too. StartMoving primes the counter so the first step begins on the next
 * frame.
 */
using UnityEngine;

public class CStepingMotorEngine : CBaseMotorEngine
{
    public float m_stepDuration;
    public float m_stepSpacing;

    private float m_stepCount;
    private bool m_stepping;

    IRulesSemaphore m_sem;

    protected override void Update()
    {
        base.Update();
        
        if (m_isMoving)
        {
            m_stepCount += Time.deltaTime;

            if (m_stepping)
            {
                if (m_stepCount > m_stepDuration)
                {
                    m_stepping = false;
                    m_stepCount = 0;                    
                }
            }
            else
            {
                if (m_stepCount > m_stepSpacing)
                {
                    m_stepping = true;
                    m_stepCount = 0;
                }
            }
        }
    }

    protected override void Move()
    {
        if (m_stepping)
            base.Move();
    }

    public override void StartMoving()
    {
        base.StartMoving();
        // Setting the counter to the spacing makes it exceed m_stepSpacing after the next Update,
        // starting a step immediately.
        m_stepCount = m_stepSpacing;
    }

    public override void StopMoving()
    {
        base.StopMoving();
        // Stopping ends the current step, so the next start begins with a fresh one.
        m_stepping = false;
    }
}
