/*
 * Once per trigger, plays the effect named m_effectName through CFxManager at m_target's position
 * plus m_offset.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Play Effect")]
public class CPlayEffectAtTimeLineEvent : CTimeLineEvent
{
    public GameObject m_target;
    public Vector3 m_offset;
    public string m_effectName;
    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        CFxManager.StaticPlay(m_effectName, m_target.transform.position + m_offset);
    }
}
