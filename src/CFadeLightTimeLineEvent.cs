/*
 * Sets the intensity of each listed light from m_values, evaluated at seconds since the trigger.
 * By default the curve ramps from 0 to 8 over one second.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Fade Ligth")]
public class CFadeLightTimeLineEvent : CTimeLineEvent
{
    public Light[] m_lights;
    public AnimationCurve m_values = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 8));
    float m_lastTrigger;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        m_lastTrigger = triggerTime;
    }

    public override bool UpdateEvent(float time)
    {
        for(int i = 0; i < m_lights.Length; i++)
        {
            // Null light entries are skipped.
            if(m_lights[i] != null)
                m_lights[i].intensity = m_values.Evaluate(time - m_lastTrigger);
        }

        return true;
    }
}
