/*
 * In a single trigger with no per-frame update, fades the widgets tagged "top" and "bottom" under
 * m_blackBars in or out over m_fadeDuration.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Black Bar")]
public class CBlackBarTimeLineEvent : CTimeLineEvent
{
    public bool m_fadeIn;
    public CWidget m_blackBars;
    public float m_fadeDuration = 1.0f;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_blackBars != null)
        {
            // Both tags get the same direction and duration, so the two bars always move together.
            if(m_fadeIn)
            {
                m_blackBars.ExecuteOnTagged("top", w => w.FadeIn(m_fadeDuration));
                m_blackBars.ExecuteOnTagged("bottom", w => w.FadeIn(m_fadeDuration));
            }
            else
            {
                m_blackBars.ExecuteOnTagged("top", w => w.FadeOut(m_fadeDuration));
                m_blackBars.ExecuteOnTagged("bottom", w => w.FadeOut(m_fadeDuration));
            }
        }

    }
}
