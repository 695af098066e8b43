/*
 * Plays a named clip on the legacy Animation component of the parent pack's link target and stops
 * that clip on stop; the total time is the clip's length. Each of these calls does nothing when
 * the parent pack, the link target or its Animation component is missing, and the total time is
 * then 0.
 */
using UnityEngine;

public class CPlayAnimationFx : CFxInstance {

    public string m_animationName;
    protected override float SpecificGetTotalTime()
    {
        if (m_parentPack != null && m_parentPack.m_linkTarget != null && m_parentPack.m_linkTarget.animation != null)
        {
            // The clip named m_animationName must exist on that Animation component.
            return m_parentPack.m_linkTarget.animation[m_animationName].length;
        }
        else
        {
            return 0;
        }
    }
	
	protected override void SpecificPlay (float p_intensity)
	{
        if (m_parentPack != null && m_parentPack.m_linkTarget != null && m_parentPack.m_linkTarget.animation != null)
        {
            m_parentPack.m_linkTarget.animation.Play(m_animationName);
            Debug.Log("Tokei!! " + Time.time);
        }
	}
    
    protected override void SpecificStop ()
	{
		if (m_parentPack != null && m_parentPack.m_linkTarget != null && m_parentPack.m_linkTarget.animation != null)
        {
            m_parentPack.m_linkTarget.animation.Stop(m_animationName);
            Debug.Log("Parei!! " + Time.time);
        }
    }

    protected override void SpecificSetIntensity(float p_intensity)
    {
    }
	
	protected override void SpecificBaking ()
	{
	}

    protected override int SpecificGetResourceID()
    {
        return 0;
    }
}
