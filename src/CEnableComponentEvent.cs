/*
 * At trigger time, sets enabled on every listed MonoBehaviour to m_enable, so one event type can
 * switch components either on or off.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Gameplay/OpenDoors")]
public class CEnableComponentEvent : CTimeLineEvent
{
    public MonoBehaviour[] m_components;
    public bool m_enable = true;


    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        for(int i = 0; i < m_components.Length; i++)
        {
            m_components[i].enabled = m_enable;
        }
    }
}
