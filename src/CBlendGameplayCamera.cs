/*
 * Each update, moves m_otherCamera from its pose at trigger time toward the gameplay camera's
 * current pose. When the timeline drops the event, control goes back to the gameplay camera.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Blend Gameplay Camera")]
public class CBlendGameplayCamera : CTimeLineEvent
{
    public CCameraFollow m_gameplayCamera;
    public Camera m_otherCamera;
    public AnimationCurve m_progression;
    float m_triggerTime;
    Vector3 startPos;
    Quaternion startRoot;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        if(m_gameplayCamera != null && m_otherCamera != null)
        {
            m_triggerTime = triggerTime;
            startPos = m_otherCamera.transform.position;
            startRoot = m_otherCamera.transform.rotation;
            
        }
    }

    public override bool UpdateEvent(float time)
    {
        if(m_gameplayCamera != null && m_otherCamera != null)
        {
            // This is seconds since the trigger, not a normalized value, so m_progression's time
            // axis is read in seconds.
            float t = time - m_triggerTime;

            float pF = m_progression.Evaluate(t);
            
            // The target pose is read every frame, so the blend follows a moving gameplay camera.
            // At pF 1 the other camera sits exactly on it.
            m_otherCamera.transform.position = Vector3.Lerp(startPos, m_gameplayCamera.transform.position, pF);
            m_otherCamera.transform.rotation = Quaternion.Slerp(startRoot,  m_gameplayCamera.transform.rotation, pF);

        }
        return true;
    }

    public override void Dropped(CTimeLine timeLine)
    {
        // Turns on both the Camera and the follow script on the gameplay object, then turns off
        // the other camera, so only the gameplay camera keeps rendering after the blend.
        if(m_gameplayCamera != null)
        {
            var c = m_gameplayCamera.GetComponent<Camera>();
            if(c != null)
            {
                c.enabled = true;
            }
            m_gameplayCamera.enabled = true;
            m_otherCamera.enabled = false;
        }
    }
}
