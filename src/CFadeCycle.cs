/*
 * Pulses a widget's desired alpha in a loop of m_cycleTime seconds, starting m_offset of a cycle
 * in.
 */
using UnityEngine;


public class CFadeCycle : MonoBehaviour
{
    public float m_offset;
    public float m_cycleTime = 2.0f;
    public float m_easyPower = 1.0f;
    float m_accTime;
    CWidget m_widget;

    float Percentage
    {
        get
        {
            return m_accTime / m_cycleTime;
        }
    }
    void Start()
    {
        m_widget = GetComponent<CWidget>();
        m_accTime = m_offset * m_cycleTime;
    }

    void Update()
    {
		m_accTime += CCriticalTime.RealDeltaTime;
        if (m_accTime > m_cycleTime)
            m_accTime = m_accTime % m_cycleTime;
        // Alpha is the sine of the phase raised to m_easyPower with its sign kept, then mapped
        // from -1..1 to 0..1. Phase 0.25 gives 1, phase 0.75 gives 0, and phases 0 and 0.5 give
        // 0.5.
        m_widget.m_desiredColor.a = (float)System.Math.Pow(System.Math.Abs(System.Math.Sin(Percentage * 2 * System.Math.PI)), m_easyPower);
        if (System.Math.Sin(Percentage * 2 * System.Math.PI) < 0)
        {
            m_widget.m_desiredColor.a = -1 * m_widget.m_desiredColor.a;
        }
        m_widget.m_desiredColor.a = (m_widget.m_desiredColor.a + 1) / 2.0f;

    }
}
