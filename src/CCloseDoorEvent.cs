/*
 * When the event triggers, calls Close on each door in m_doors, in array order.
 */
using UnityEngine;


[AddComponentMenu("TimeLine/Gameplay/CloseDoors")]
public class CCloseDoorEvent : CTimeLineEvent
{
    public CDoor[] m_doors;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        foreach(CDoor d in m_doors)
        {
            d.Close();
        }
    }
}
