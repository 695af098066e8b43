/*
 * Heals the actor by m_heal every m_clock seconds while it is alive and below full life, or has no
 * life component, and raises HEALER_TOOL on each heal; otherwise the timer resets.
 */
using UnityEngine;

public class CHealer : CActorComponent {

	private float m_accTime;

	public float m_clock;
	public int	 m_heal;

	// Update is called once per frame
	void Update () 
	{
		CGPLife life = Actor.GetComponent<CGPLife>();
		
		if (!Actor.IsDead() && (life == null || life.GetLifePercent() < 1.0f))
		{
			m_accTime += Time.deltaTime;
			if (m_accTime >= m_clock)
			{
				m_accTime -= m_clock;
				Actor.Heal(m_heal);
				Actor.TriggerEvent(EEvents.HEALER_TOOL, null);
			}
		}
		else
		{
			m_accTime = 0;
		}

	}
}
