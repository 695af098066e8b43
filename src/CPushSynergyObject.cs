/*
 * Active push trigger with power, friction and a direction that falls back to transform.forward
 * while it is unset or set to zero.
 */
using UnityEngine;

public class CPushSynergyObject: CActiveSynergyObject
{
    public float m_pushPower = 20.0f;
    public float m_pushFriction = 20.0f;
    private Vector3 m_direction = Vector3.zero;

    public Vector3 Direction
    {
        get 
        {
            if (m_direction == Vector3.zero)
                return transform.forward;
            return m_direction;
        }
        set { m_direction = value; }
    }
}
