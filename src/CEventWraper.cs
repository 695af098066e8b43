using UnityEngine;

public class CEventWraper
{
	public EEvents m_event;
	public float m_time;
	public bool m_repeat;
	float m_lastTime;

	/// <summary>
	/// A timed actor event. It fires once more than m_time seconds have passed since m_lastTime.
	/// </summary>
	public CEventWraper(EEvents id, float time, bool repeat)
	{
		m_event = id;
		m_time = time;
		m_repeat = repeat;
		m_lastTime = Time.time;
	}

	public void Activate(CActor actor)
	{
		actor.TriggerEvent(m_event);

		m_lastTime = Time.time;
	}

	public void Refresh()
	{
		// The timing is kept by timestamps, so the interval stays as it was set.
	}

	public bool ShouldActivate()
	{
		return Time.time - m_lastTime > m_time;
	}
}
