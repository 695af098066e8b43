/*
 * Shows the whole seconds left on the parent's timed interaction each frame, and makes the number
 * visible only when five or fewer seconds remain.
 */
using UnityEngine;

public class CBombTimer : CCriticalComponent {
		
	public CNumericLabel m_number;
	private CTimedAreaInteraction m_timer;

	void Start () 
	{
		m_timer = transform.parent.GetComponent<CTimedAreaInteraction>();
	}

	void Update()
	{
		if (m_timer != null && m_timer.enabled)
		{
			int secondsLeft = (int)(m_timer.m_timeToInteract - (m_timer.GetTimeAlive() - 1));
			m_number.SetValue(secondsLeft);

			if (secondsLeft <= 5)
				m_number.FadeIn(0);
			else
				m_number.FadeOut(0);
		}
	}
}
