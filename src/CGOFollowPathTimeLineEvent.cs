/*
 * Moves an object along m_path, with m_space mapping seconds since the trigger to a path
 * percentage. The object turns toward a look target if one resolves, otherwise along the path when
 * m_facePath is set. Without m_snap, the follower's current position is added as the path's first
 * node at trigger, so the motion starts from where it stands.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Follow Path")]
public class CGOFollowPathTimeLineEvent : CTimeLineEvent
{
    public GameObject m_pathFollower;
    public string m_namedPathFollower;
    public GameObject m_lookAtTarget;
    public string m_namedFaceGO;
    public bool m_snap;
    public bool m_facePath;
    public AnimationCurve m_space;
    public CPath m_path;
    public Vector3 m_offset = Vector3.zero;
    public float m_cancelAt = -1.0f;
    
    float m_lastTrigger;
    CTimeLine tl;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        m_lastTrigger = triggerTime;
        tl = timeLine;
        if(m_pathFollower == null)
        {
            // The named lookup runs only while the field is empty, and a follower that resolves is
            // kept in the field.
            m_pathFollower = tl.GetNamedObject(m_namedPathFollower);
        }


        if(m_pathFollower == null)
            return;


        // AddPathNodeAtStart changes m_path itself, so each trigger without snap adds another
        // start node.
        if(!m_snap)
        	m_path.AddPathNodeAtStart(m_pathFollower.transform.position);
    }

    public override bool UpdateEvent(float time)
    {
        if(m_pathFollower == null)
            return true;


        m_pathFollower.transform.position = m_path.GetPositionByPercent(m_space.Evaluate(time - m_lastTrigger)) + m_offset;
        if(m_lookAtTarget == null)
            m_lookAtTarget = tl.GetNamedObject(m_namedFaceGO);

        if(m_lookAtTarget != null)
            m_pathFollower.transform.forward = (m_lookAtTarget.transform.position - m_pathFollower.transform.position).normalized;
        else if(m_facePath)
        {
            // Samples the curve 1% of m_duration ahead to get a heading: with m_duration 5, T is
            // 0.05 seconds further on.
            float T = time - m_lastTrigger + 0.01f *m_duration;
            Vector3 front = m_path.GetPositionByPercent(m_space.Evaluate(T)) + m_offset - m_pathFollower.transform.position;
            // A near-zero step, such as once the curve stops advancing, leaves the facing
            // unchanged.
            if(front.sqrMagnitude > 0.001f)
                m_pathFollower.transform.forward = front.normalized;
        }
        	

        // A positive m_cancelAt ends the event before its Duration, because returning false makes
        // the timeline drop it.
        if(m_cancelAt > 0.0f && time - m_lastTrigger >= m_cancelAt)
            return false;
        return true;
    }
}
