/*
 * Moves the scroller's vertical offset forward each frame by m_speedY units per second. The total
 * builds up in m_accY without limit.
 */
using UnityEngine;

public class CAutoScrollComponent : CBaseWidgetComponent<CScroller> 
{	
	private float m_accY = 0;
	public float m_speedY = 1080.0f;
	
	private void Update()
	{
		m_accY += m_speedY * Time.deltaTime;
		Widget.SetScrollY(m_accY);
	}
}
