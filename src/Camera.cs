using UnityEngine;

// * --------------------------------------------------------------------------------
// * Class:     CPositionSmoother
// * Purpose:   Limit variation of acceleration.
// * --------------------------------------------------------------------------------
public class CPositionSmoother
{
    // central adjustment point, start adjusting these values
    protected float m_maxSpeed = 0;
    protected float m_maxAcceleration = 0;
    protected float m_deadRadius = 0;

    /// <summary>
    /// Moves PREINIT to FOLLOW, then FOLLOW to BRAKING to STOPPED once the target settles inside
    /// the dead radius, and back to FOLLOW when it leaves that radius.
    /// </summary>
    protected enum ECameraStates { K_PREINIT, K_FOLLOW, K_BRAKING, K_STOPPED };

    public Vector3 m_position;
    public Vector3 m_speed;
    public Vector3 m_accel;
    protected Vector3 m_wantedSpeedAvg = Vector3.zero;
    protected Vector3 m_lastWanted;
    protected Vector3 m_brakePoint;
    protected Vector3 m_actualA; // a and b are parameters of the acceleration function
    protected Vector3 m_actualB; //

    protected float m_lastTime = 0;
    protected float m_parmStartTime = 0;
    protected float m_parmFinishTime = 0;
    protected ECameraStates m_state;

    public CPositionSmoother(float p_maxSpeed, float p_maxAcc, float p_deadRadius)
    {
        m_maxSpeed = p_maxSpeed;
        m_maxAcceleration = p_maxAcc;
        m_deadRadius = p_deadRadius;
        m_speed = Vector3.zero;
        m_accel = Vector3.zero;
        m_state = ECameraStates.K_PREINIT;
    }
    public void SetMaxAcceleration(float p_maxAcc)
    {
        m_maxAcceleration = p_maxAcc;
    }
    public void SetMaxSpeed(float p_maxSpeed)
    {
        m_maxSpeed = p_maxSpeed;
    }

    /// <summary>
    /// Returns the time since the last call and stores the new time. The first call measures from
    /// zero.
    /// </summary>
    private float SetupDeltaTime(float p_newTime)
    {
        float newDT = p_newTime - m_lastTime;
        m_lastTime = p_newTime;
        return newDT;
    }

    private void ChangeState(ECameraStates p_state)
    {
        m_state = p_state;
    }

    /// <summary>
    /// Wanted speed divides by Time.fixedDeltaTime, so this should be fed once per fixed step.
    /// Feeding at another rate scales the speed.
    /// </summary>
    public void FeedPosition(Vector3 p_wantedPosition)
    {
        // calculate principal wishes
        Vector3 wantedSpeed = (p_wantedPosition - m_lastWanted) / Time.fixedDeltaTime;
        switch (m_state)
        {
        case ECameraStates.K_PREINIT:
            m_lastWanted = p_wantedPosition;
            m_position = p_wantedPosition;
            ChangeState(ECameraStates.K_FOLLOW);
            return; // nothing to calculate as all entries are zero
        case ECameraStates.K_FOLLOW:
            // calculate the movement to get there
            CalculateAccelerationParms(p_wantedPosition, m_wantedSpeedAvg, m_position, m_speed, m_maxAcceleration);
            // Braking starts only inside the dead radius and with an averaged wanted speed under
            // about 0.55 units per second, which is a squared speed under 0.3.
            if (((p_wantedPosition - m_position).sqrMagnitude < m_deadRadius * m_deadRadius) && (m_wantedSpeedAvg.sqrMagnitude < 0.3f))
            {
                // close by and wants to be still
                m_brakePoint = p_wantedPosition;
                ChangeState(ECameraStates.K_BRAKING);
                m_parmStartTime = Time.time;
                m_parmFinishTime = float.MaxValue;
                m_actualA = Vector3.zero;
                m_actualB = Vector3.zero;
            }
            break;
        case ECameraStates.K_BRAKING:
            // calculate the movement to get there
            m_actualB = -1.0f * (m_speed.normalized) * Mathf.Min(m_maxAcceleration, m_speed.magnitude / Time.fixedDeltaTime);
            if (m_speed.magnitude < 0.2f)
            {
                m_actualB = Vector3.zero;
                ChangeState(ECameraStates.K_STOPPED);
            }
            // This runs after the stop test, so leaving the dead radius overrides stopping in the
            // same call.
            if ((p_wantedPosition - m_position).magnitude > m_deadRadius)
            {
                m_actualB = Vector3.zero;
                ChangeState(ECameraStates.K_FOLLOW);
            }
            break;
        case ECameraStates.K_STOPPED:
            m_speed = Vector3.zero;
            m_accel = Vector3.zero;
            if ((p_wantedPosition - m_position).magnitude > m_deadRadius)
            {
                // we wanted something, move on
                ChangeState(ECameraStates.K_FOLLOW);
            }
            break;
        }

        // shift the uncertain average towards this new value
        m_wantedSpeedAvg = (m_wantedSpeedAvg * 4.0f + wantedSpeed) / 5.0f;

        // This is stored after the average update so the next wanted speed is the step difference.
        // The average gives the new sample a weight of 1/5: an average of 0 and a sample of 10
        // give 2.
        m_lastWanted = p_wantedPosition;
    }
    // moves along an imaginary spline to get to the goal, taking time into account
    public Vector3 GetPosition()
    {
        float curTime = Time.time;
        float newDT = SetupDeltaTime(curTime);

        // Past the finish time the position is held, and speed and acceleration keep their last
        // values.
        if (curTime > m_parmFinishTime)
            return m_position; // nothing to be done as the parms are already determined
        // Acceleration changes linearly, starting at B at the start time with slope A.
        m_accel = m_actualB + (curTime - m_parmStartTime) * m_actualA;

        m_speed = m_speed + m_accel * newDT;
        // correct speed to max speed, if at the end
        if (m_speed.sqrMagnitude > m_maxSpeed * m_maxSpeed)
        {
            // The cap keeps direction. Speed (6,8,0) with max 5 becomes (3,4,0).
            m_speed = m_speed.normalized * m_maxSpeed;
        }
        m_position = m_position + m_speed * newDT;

        return m_position;
    }

    /// <summary>
    /// Skips PREINIT, so the next FeedPosition solves from the given speed at once.
    /// </summary>
    public void NetworkInit(Vector3 p_position, Vector3 p_speed)
    {
        m_speed = p_speed;
        m_position = m_lastWanted = p_position;
        m_state = ECameraStates.K_FOLLOW;
    }

    // solves a spline forumula to get to the goal within minimal time without exceeding the speed/accel parameters
    void CalculateAccelerationParms(Vector3 p_wantedPos, Vector3 p_wantedSpeed, Vector3 p_initialPos, Vector3 p_initialSpeed, float p_maxAcc)
    {
        Vector3 gS = p_wantedSpeed - p_initialSpeed;
        Vector3 gP = p_wantedPos - p_initialPos;
        // -2(gS + 2 iS) ±  sqrt(4 gS^2 + 24 maxacc (gP - iP)
        Vector3 a = -2 * (p_wantedSpeed + 2 * p_initialSpeed);
        Vector3 displacement = p_wantedPos - p_initialPos;
        // f1 is the Newton start and the duration of the move. p_maxAcc must be nonzero.
        float f1 = (a.magnitude + Mathf.Sqrt(a.sqrMagnitude + 24.0f * p_maxAcc * displacement.magnitude)) / (2 * p_maxAcc); // score +

        // this is the biquadratic equation we need to solve
        Vector4 func = new Vector4(-m_maxAcceleration * m_maxAcceleration, 4 * gS.sqrMagnitude, -24 * Vector3.Dot(gP, gS), 36 * gP.sqrMagnitude);
        float dt = (CLinearAlgebra.FindRoot(delegate(float t) {
            return Vector4.Dot(func, new Vector4(t * t * t * t, t * t, t, 1));
        },
            delegate(float t) {
            return Vector4.Dot(func, new Vector4(4 * t * t * t, 2 * t, 1, 0));
        }, f1));
        // When f1 is zero the earlier A, B and times stay in effect.
        if (f1 == 0.0f)
        {
            return; // accelerate already at max speed
        }

        // solution:
        m_parmStartTime = Time.time;
        m_parmFinishTime = m_parmStartTime + f1;
        // Uses the refined root dt, not f1.
        m_actualA = 12 / (dt * dt) * (gS / 2 - gP / dt);
        m_actualB = 6 * gP / (dt * dt) + 2 * gS / dt;
    }
}

public class CShakeInfo
{
    public CShakeInfo(float p_time, float p_amplitude, EAttenuationType p_attenuation)
    {
        m_totalTime = p_time;
        m_amplitude = p_amplitude;
        m_attenuation = p_attenuation;
    }

    public void Stop()
    {
        m_elapsedTime = m_totalTime;
    }

    public float m_amplitude;
    public EAttenuationType m_attenuation;
    public float m_totalTime;
    public float m_elapsedTime;
}
