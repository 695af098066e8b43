/*
 * Sets the material colour to m_colorStart on start, then switches it to m_colorTo after m_time
 * seconds.
 */
using UnityEngine;

public class CChangeColorIn : CCriticalComponent
{
    public Color m_colorStart = Color.red;
    public Color m_colorTo = Color.red;
    public float m_time = 3;
    void Start()
    {
        renderer.material.color = m_colorStart;
        CallAsync(m_time, delegate()
        {
            renderer.material.color = m_colorTo;
        });
    }

}
