/*
 * While active, colours this renderer and each renderer in m_objects at m_value between m_color1
 * and m_color2. SetValue clamps its input to 0–1, so 1.4 gives 1 and -0.2 gives 0.
 * SetActive(false) stops the updates and sets every renderer back to m_color1 at once.
 */
using UnityEngine;

public class CValueColorInterpolate : CCriticalComponent
{
    public Renderer[] m_objects;
    public Color m_color1;
    public Color m_color2;
    public bool m_active;

    float m_value;
    void Update() {
        if (m_active) {
            if (renderer) {
                renderer.material.color = Color.Lerp(m_color1, m_color2, m_value);
            }

            if (m_objects.Length > 0) {
                for (int i = 0; i < m_objects.Length; i++) {
                    m_objects[i].material.color = Color.Lerp(m_color1, m_color2, m_value);
                }
            }
        }
    }

    public void SetActive(bool val) {
        m_active = val;

        if (!val) {
            if (renderer) {
                renderer.material.color = m_color1;
            }

            if (m_objects.Length > 0) {
                for (int i = 0; i < m_objects.Length; i++) {
                    m_objects[i].material.color = m_color1;
                }
            }
        }
    }

    public void SetValue(float val) {
        m_value = Mathf.Max(0,Mathf.Min(1, val));
    }
}
