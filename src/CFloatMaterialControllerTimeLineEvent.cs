/*
 * Each update, sets a named float property on each renderer's material from m_values, sampled at
 * seconds since the trigger.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Change Material Propertie")]
public class CFloatMaterialControllerTimeLineEvent : CTimeLineEvent
{
    public Renderer[] m_renderes;
    public string m_propertieName;
    public AnimationCurve m_values = AnimationCurve.EaseInOut(0.0f,0.0f, 1.0f, 1.0f);

    float m_triggerTime;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        m_triggerTime = triggerTime;
    }

    public override bool UpdateEvent(float time)
    {
        // With no renderers the method returns false, so the timeline drops the event on this
        // update.
        if(m_renderes.Length <= 0)
            return false;

        float t = time - m_triggerTime;
        for(int i = 0; i < m_renderes.Length; i++)
        {
            
            // Renderer.material gives each renderer its own material instance, so shared materials
            // used by other renderers are not changed.
            m_renderes[i].material.SetFloat(m_propertieName, m_values.Evaluate(t));
        }


        return true;
    }
}
