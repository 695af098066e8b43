/*
 * Each frame sets the global time scale to m_percent clamped to 0–1, so it can slow time but never
 * speed it up.
 */
using UnityEngine;

public class CTimeSlower : MonoBehaviour {
    public float m_percent = 1.0f;

    void Update() {
        Time.timeScale = Mathf.Clamp01(m_percent);
    }
}
