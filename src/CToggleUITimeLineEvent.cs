/*
 * When triggered, turns drawing of the m_type widget type on or off in CWidgetDrawer, according to
 * m_activate.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Toggle UI")]
public class CToggleUITimeLineEvent : CTimeLineEvent
{
    public EWidgetTypeHint m_type;
    public bool m_activate;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_activate)
            CWidgetDrawer.EnableType(m_type);
        else
            CWidgetDrawer.DisableType(m_type);
    }
}
