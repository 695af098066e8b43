/*
 * Spins the object about its own up axis at m_anglePerSecond, scaled by frame time.
 */
using UnityEngine;

public class CRotateOverTime : CCriticalComponent {
    public float m_anglePerSecond;

    void Update() {
        transform.RotateAroundLocal(transform.up, m_anglePerSecond * Time.deltaTime);
    }
}
