/*
 * Lerps the colour of this renderer and each renderer in m_objects from m_color1 towards m_color2
 * as m_timer grows to m_time, and Reset restarts the ramp. Color.Lerp clamps its factor, so the
 * colour holds at m_color2 after m_time.
 */
using UnityEngine;

public class CTimeColorInterpolate : CCriticalComponent
{
    public GameObject[] m_objects;
    public Color m_color1;
    public Color m_color2;
    public float m_time;
    public bool m_alphaAnimate;

    float m_timer;

    void Update() {
        m_timer += Time.deltaTime;

        if (renderer) {
            renderer.material.color = Color.Lerp(m_color1, m_color2, m_timer / m_time);
        }

        if(m_alphaAnimate && renderer && renderer.material.HasProperty("_Cutoff")) {
            // The cutoff is not clamped and falls from 1 to -1 over m_time. With m_time 2 it
            // reaches 0 at 1 s.
            renderer.material.SetFloat("_Cutoff",1 - 2 * m_timer / m_time);
        }

        if (m_objects.Length > 0) {
            for (int i = 0; i < m_objects.Length; i++) {
                m_objects[i].renderer.material.color = Color.Lerp(m_color1, m_color2, m_timer / m_time);
            }
        }
    }

    public void Reset() {
        m_timer = 0f;
    }
}
