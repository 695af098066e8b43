/*
 * Fades its widget in, starts fading out once the fade-in time passes, and destroys the object
 * when the widget is inactive; with m_debug it restarts instead.
 */
using UnityEngine;

public class CFadeAndDestroy : CBaseWidgetComponent<CWidget> 
{
	public float	m_fadeInTime;
	public float	m_fadeOutTime = 1;

	private float m_accTime;
	private bool m_fadedOut;

	public bool m_debug;

	void Start()
	{
		Init();
	}

	private void Init()
	{
		Widget.FadeIn(Mathf.Max(m_fadeInTime, 0));
		m_fadedOut = false;
		m_accTime = 0;
	}

	// Update is called once per frame
	void Update () 
	{
		m_accTime += CCriticalTime.RealDeltaTime;
		
		var totalTime = Mathf.Max(m_fadeInTime, 0) + Mathf.Max(m_fadeOutTime, 0);
		if (!m_fadedOut && m_accTime > m_fadeInTime)
		{
			// The fade-out takes the time still left in the cycle; for example, fade-in 0.5,
			// fade-out 1 and accTime 0.52 give a 0.98 fade.
			Widget.FadeOut(Mathf.Max(totalTime - m_accTime, 0));
			m_fadedOut = true;
		}

		if (m_accTime >= totalTime && !Widget.m_isActive)
		{
			if (m_debug)
			{
				Init();
			}
			else
			{
				Destroy(this.gameObject);
			}
		}
	}
}
