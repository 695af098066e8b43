/*
 * Each update, turns m_looker toward m_lookTarget at an angular speed taken from m_velocity. The
 * curve is sampled by how far the looker still has to turn. Either object can come from the
 * timeline's named objects at trigger.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Look At")]
public class CLookAtTimeLineEvent : CTimeLineEvent
{
    public GameObject m_looker;
    public string m_namedLooker;
    public GameObject m_lookTarget;
    public string m_namedLookTarget;
    public AnimationCurve m_velocity = AnimationCurve.EaseInOut(0.0f, 0.0f, 1.0f, 1.0f);

    float m_lastTime;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_lookTarget == null)
	        m_lookTarget = timeLine.GetNamedObject(m_namedLookTarget);
        if(m_looker == null)
            m_looker = timeLine.GetNamedObject(m_namedLooker);

        m_lastTime = triggerTime;
    }

    public override bool UpdateEvent(float time)
    {
        if(m_lookTarget == null)
            return true;

        // A missing target keeps the event alive without acting, while a missing looker ends the
        // event.
        if(m_looker == null)
            return false;

        float dt = time - m_lastTime;
        // m_lastTime holds the previous update's time, so dt is the time since the last frame, not
        // since the trigger.
        m_lastTime = time;
        Vector3 toTarget = m_lookTarget.transform.position - m_looker.transform.position;
        Quaternion targetVector = toTarget.sqrMagnitude > 0.001f ?  Quaternion.LookRotation(toTarget.normalized) : m_looker.transform.rotation;

        // The remaining angle is taken as a fraction of 180 degrees and then divided by the
        // curve's last key time. For example, a 90-degree gap with the last key at 1 samples the
        // curve at 0.5.
        float ang180 = Mathf.Abs(Quaternion.Angle(targetVector, m_looker.transform.rotation) / 180.0f);
      
        float last = m_velocity[m_velocity.length - 1].time;
        ang180 /= last;
        float velocity = m_velocity.Evaluate(ang180);

        if(toTarget.sqrMagnitude > 0.001f)
        {
            // RotateTowards takes a maximum step in degrees, so velocity times dt is the largest
            // turn allowed this frame.
            Quaternion q = Quaternion.RotateTowards(m_looker.transform.rotation, targetVector, velocity * dt);

            // A result with any NaN component is discarded, and the rotation stays as it was.
            if(!float.IsNaN(q.w) && !float.IsNaN(q.x) && !float.IsNaN(q.y) && !float.IsNaN(q.z))
	            m_looker.transform.rotation = q;
        }

        return true;
    }
}
