/*
 * Logs m_msg together with the timeline time at which the event fired.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Debug")]
public class CDebugTimeLineEvent : CTimeLineEvent
{
    public string m_msg;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        Debug.Log("At time " + triggerTime + " " + m_msg);
    }
    
}
