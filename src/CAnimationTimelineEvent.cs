/*
 * When triggered, plays or stops the animation named m_animation on a CBaseAnimationEngine2. If no
 * engine is assigned, it uses the engine on the timeline object registered under m_namedGo.
 */
using UnityEngine;

[AddComponentMenu("TimeLine/Animation")]
public class CAnimationTimelineEvent : CTimeLineEvent
{
    public string m_animation;
    public bool m_stop;

    
    public CBaseAnimationEngine2 m_animationEngine;
    public string m_namedGo;

    public override void Trigger(CTimeLine timeLine, float triggerTime)
    {
        // The engine found here is stored in the field, so later triggers reuse it without another
        // name lookup.
        if(m_animationEngine == null)
        {
            GameObject go = timeLine.GetNamedObject(m_namedGo);

            if(go != null)
            {
                m_animationEngine = go.GetComponent<CBaseAnimationEngine2>();
            }
        }

        if(m_animationEngine != null)
        {
            if(m_stop)
                m_animationEngine.Stop(m_animation);
            else
	            m_animationEngine.Play(m_animation);
        }
    }
}
