/*
 * When triggered, passes the configured snake move speed and duration to m_ride.
 */
using UnityEngine;



public class CSnakeRideEvent : CTimeLineEvent
{
    public CJezzBallRide m_ride;
    public float m_snakeMoveSpeed, m_snakeDuration;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        m_ride.SetSnakeInfo(m_snakeMoveSpeed, m_snakeDuration);
    }
}
