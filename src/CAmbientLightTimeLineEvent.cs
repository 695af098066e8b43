/*
 * Fades the scene's ambient light from its value at trigger time to m_targetColor, with
 * m_progression shaping the blend over the event's Duration.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Ambient Light")]
public class CAmbientLightTimeLineEvent : CTimeLineEvent
{
    public Color m_targetColor;
    public AnimationCurve m_progression = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);

    Color m_initialColor;
    float m_triggetTime;


    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        m_initialColor = RenderSettings.ambientLight;
        m_triggetTime = triggerTime;
    }

    public override bool UpdateEvent(float time)
    {
        // This is normalized progress: with Duration 4, two seconds after the trigger t is 0.5.
        // The timeline only updates events with positive Duration, so Duration is never zero here.
        float t = (time - m_triggetTime) / Duration;

        RenderSettings.ambientLight= Color.Lerp(m_initialColor, m_targetColor, m_progression.Evaluate(t));


        return true;
    }
}
