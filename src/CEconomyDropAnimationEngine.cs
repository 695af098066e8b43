/*
 * When the engine starts, plays drop, preceded by idle if m_useIdle is set.
 */
using UnityEngine;

public class CEconomyDropAnimationEngine : CBaseAnimationEngine2 
{
	public bool m_useIdle = true;
	
	private void Start()
	{
		if (m_useIdle)
			GetAnimation("idle").Play();
		
		GetAnimation("drop").Play();	
	}
}
