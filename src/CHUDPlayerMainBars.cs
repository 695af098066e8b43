/*
 * Drives a player's main HUD: a life bar with a blinking low-life background, a cooldown bar, an
 * invincibility swap of bar and border, a row of super indicators and an away marker. Callers push
 * values through SetLife, SetInvincible, SetSupers and SetCooldownTime, while Update advances the
 * cooldown and the away marker. Show and Hide act only on a change tracked by m_exibited.
 */
using UnityEngine;
using System.Collections.Generic;

public class CHUDPlayerMainBars : CCriticalComponent {
		
	public CBar		 m_lifeFill;
	public CWidget   m_lowHPbkg;
	public CBar		 m_cooldownFill;
	public CWidget   m_cooldownBar;
	public CWidget	 m_invencibleBorder;
	public CWidget	 m_border;
	public CBar		 m_invencibleBar;

	public List<CWidget> m_supers;


	/// <summary>
	/// Starts at 10, so the first SetSupers call with a smaller count fades out the surplus
	/// indicators from the end of m_supers.
	/// </summary>
	private int		 m_supersShowed = 10;
	private float	 m_skillProgress;
	private float	 m_skillTotalTime;
	private bool	 m_cooldownRunning;
	private bool	 m_isBlinking = true;
	private float	 m_lifeBlinkAccTime;
	private float	 m_blinkTime = 0.15f;
	/// <summary>
	/// Starts true, so the first Update with no cooldown running fades the cooldown bar out.
	/// </summary>
	private bool	 m_showingCool = true;
	private float	 m_fadeTime = 0.5f;
	private CWidget	 m_attachedWidget;	
	private bool	 m_exibited = false;
	private float	 m_lowLifePercent = .25f;
	private float	 m_superAnim = 0.1f;
	private CWidget	 m_afkFeedback;
	private CActor	 m_actor;

	public void Awake()
	{
		m_attachedWidget = GetComponent<CWidget>();
		m_attachedWidget.FadeOut(0);
	}

	public void Start()
	{
		m_afkFeedback = GetComponent<CWidget>().FindTagged<CWidget>("afkFeedBack");
		m_afkFeedback.FadeOut(0.0f);
	}

	public void Hide()
	{
		if (m_exibited)
		{
			m_attachedWidget.FadeOut(m_fadeTime);
			m_exibited = false;
		}
	}

	public void Show()
	{
		if (!m_exibited)
		{
			m_attachedWidget.FadeIn(m_fadeTime);
			m_exibited = true;
		}

	}

	public void SetInvincible(bool invencible)
	{
		if(invencible)
		{
			if(m_invencibleBar != null)
				m_invencibleBar.Activate();

			if(m_invencibleBorder != null)
				m_invencibleBorder.Activate();

			if(m_lifeFill != null)
				m_lifeFill.Deactivate();

			if(m_border != null)
				m_border.Deactivate();
		}
		else
		{
			if(m_lifeFill != null)
				m_lifeFill.Activate();

			if(m_border != null)
				m_border.Activate();

			if(m_invencibleBar != null)
				m_invencibleBar.Deactivate();

			if(m_invencibleBorder != null)
				m_invencibleBorder.Deactivate();
			

		}
	}

	public void SetCooldownTime(float time)
	{
		m_cooldownRunning = true;
		m_skillTotalTime = time;
		m_skillProgress = 0;
	}

	public void SetActor(CActor actor)
	{
		m_actor = actor;
	}

	private void UpdateAfk()
	{
		// The away marker is used only for the locally owned actor whose input brain has a related
		// profile; it fades in when the brain goes on break and fades out when the break ends.
		if (m_afkFeedback != null && m_actor != null && CNetwork.IsMine(m_actor))
		{
			CHeroInputBrain brain = m_actor.GetComponent<CHeroInputBrain>();
			if (brain.GetRelatedProfile () == null) return;

			if(m_afkFeedback.IsActive)
			{
				if (!brain.isOnBreak)
				{
					m_afkFeedback.FadeOut(0.0f);
				}
			}
			else
			{
				if (brain.isOnBreak)
				{
					m_afkFeedback.FadeIn(0.0f);
				}
			}
		}
	}

	public void Update()
	{
		UpdateAfk();

		if (m_cooldownRunning)
		{
			// Progress grows by real elapsed time over the total; for example, a 2 s cooldown with
			// 0.5 s frames goes 0.25, 0.5, 0.75, 1.0, then stops at 1.25, since only a value above
			// 1 ends it.
			m_skillProgress += CCriticalTime.RealDeltaTime/m_skillTotalTime;
			if (m_skillProgress > 1)
			{
				m_cooldownRunning = false;
			}
			if (m_cooldownFill != null)
					m_cooldownFill.Value = m_skillProgress;
		}

		if (m_cooldownRunning != m_showingCool)
		{
			if (m_cooldownBar != null)
			{
				if (m_cooldownRunning)
					m_cooldownBar.FadeIn(m_fadeTime);
				else
					m_cooldownBar.FadeOut(m_fadeTime);
			}
			m_showingCool = m_cooldownRunning;
		}
	}

	/// <summary>
	/// Expects one call per frame, because the blink timer advances by real delta time in here; the
	/// invincible bar mirrors the same life value.
	/// </summary>
	public void SetLife(float lifePercent)
	{
		if (m_invencibleBar != null)
		{
			m_invencibleBar.Value = lifePercent;
		}
		if (m_lifeFill != null)
		{
			m_lifeFill.Value = lifePercent;
			// At or below 25% life, the low-HP background alternates between fading out and fading
			// in each time the accumulator reaches m_blinkTime.
			if (lifePercent <= m_lowLifePercent)
			{
				m_lifeBlinkAccTime += CCriticalTime.RealDeltaTime;
				if (m_lifeBlinkAccTime >= m_blinkTime)
				{
					m_lifeBlinkAccTime -= m_blinkTime;
					if (m_isBlinking)
					{
						m_lifeBlinkAccTime -= m_blinkTime;
						m_lowHPbkg.FadeOut(m_blinkTime);
						m_isBlinking = false;
					}
					else
					{
						m_lifeBlinkAccTime -= m_blinkTime;
						m_lowHPbkg.FadeIn(m_blinkTime);
						m_isBlinking = true;
					}
				}
			}
			else if (m_isBlinking)
			{
				// Presetting the accumulator to m_blinkTime makes the next low-life call toggle at
				// once, which fades the background in.
				m_lifeBlinkAccTime = m_blinkTime;
				m_lowHPbkg.FadeOut(m_blinkTime);
				m_isBlinking = false;
			}
		}
	}

	public void SetSupers(int supers)
	{
		if(m_supersShowed != supers)
		{
			if(supers < m_supersShowed)
			{
				// For example, going from 3 shown to 1 with four indicators fades out indices 2
				// and 1; the bounds keep i inside the list.
				for(int i = Mathf.Min(m_supersShowed-1, m_supers.Count-1) ; i >= supers && i >= 0; --i)
				{
					m_supers[i].FadeOut(m_superAnim);
				}
			}
			else
			{
				for(int i = m_supersShowed; i < supers && i < m_supers.Count; ++i)
				{
					m_supers[i].FadeIn(m_superAnim);
				}
			}
			m_supersShowed = supers;
			AlignPotionsHUD();
		}
	}

	private void AlignPotionsHUD()
	{
		CHorizontalOrganizer br = m_attachedWidget.FindTagged<CHorizontalOrganizer>("specialsFeedBack");
		// Exactly four shown supers use the tighter spacing; every other count uses the wider
		// spacing.
		if (m_supersShowed == 4)
		{
			br.m_defaultSpacing = 12.74f;
		}
		else
		{
			br.m_defaultSpacing = 31.8f;
		}
	}
}
