/*
 * When triggered, passes new minimum and maximum distances and a planar angle to the CCameraFollow
 * on the main camera. If the main camera has no such component, nothing changes.
 */
using UnityEngine;

public class CChangeCameraParameters : CTimeLineEvent
{
    public float m_minDistance, m_maxDistance;
    public float m_planarAngle;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        CCameraFollow follower = Camera.main.GetComponent<CCameraFollow>();
        if (follower)
        {
            follower.ChangeMinMaxDistance(m_minDistance, m_maxDistance, 1.0f);
            follower.SetPlanarAngle(m_planarAngle);
        }
    }
}
