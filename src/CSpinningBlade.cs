/*
 * Spins a blade around its pole's up axis each frame, in the direction set by m_clockwise.
 * Whenever the accumulated count reaches 2π, it clears the blade's hit record so the same targets
 * can be hit again.
 */
using UnityEngine;

public class CSpinningBlade : CCriticalComponent
{
    public GameObject m_pole;
    public GameObject m_blade;

    public float m_rotationSpeed;
    public bool m_clockwise;
    private float angleCount;

    void Update()
    {
        // The count grows by the same amount in either direction, and any excess past 2π is
        // dropped at the reset.
        angleCount += m_rotationSpeed * Time.deltaTime;
        if (m_clockwise)
        {
            m_blade.transform.RotateAround(m_pole.transform.up ,- m_rotationSpeed * Time.deltaTime);
        }
        else
        {
            m_blade.transform.RotateAround(m_pole.transform.up, m_rotationSpeed * Time.deltaTime);
        }

        if (angleCount >= 2 * Mathf.PI)
        {
            m_blade.GetComponent<CInteractOnCollison>().ClearHitted();
            angleCount = 0;
        }
    }
}
