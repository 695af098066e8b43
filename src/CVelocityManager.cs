/*
 * Turns per-frame button presses into an angular velocity, accelerating while one side is pressed
 * and braking by friction otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CVelocityManager
{
    private bool m_leftPressed = false;
    private bool m_rightPressed = false;
    private float m_velocity = 0;
    public float m_maxVelocity = 120;
    public float m_acceleration = 90;
    public float m_friction = 360;

    public float Velocity { get { return m_velocity; } }

    public void PressRight()
    {
        m_rightPressed = true;
    }

    public void PressLeft()
    {
        m_leftPressed = true;
    }
    
    public void Update(float delta)
    {
        if (m_rightPressed ^ m_leftPressed)
        {
            // Right pushes negative and left positive, limited to ±m_maxVelocity; pressing both or
            // neither brakes.
            m_velocity += m_acceleration * (m_rightPressed ? -1 : 1) * delta;
            m_velocity = Mathf.Clamp(m_velocity, -m_maxVelocity, m_maxVelocity);
        }
        else if(m_velocity != 0)
        {
            if(m_velocity > 0)
            {
                // Friction stops at zero instead of reversing: 100 minus 360 × 0.5 gives -80,
                // which is set to 0.
                m_velocity -= m_friction * delta;

                if(m_velocity < 0)
                    m_velocity = 0;
            }
            else if(m_velocity < 0)
            {
                m_velocity += m_friction * delta;

                if(m_velocity > 0)
                    m_velocity = 0;
            }
        }

        // Presses last for one Update, so they must be repeated before each call.
        m_rightPressed = m_leftPressed = false;
    }
}
