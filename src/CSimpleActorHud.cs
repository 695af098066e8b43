/*
 * Fills a life bar from the actor's CGPLife each frame. It fades the HUD widget in or out over 0.5
 * seconds when ShouldShowHud's answer changes. m_showing holds the last decided state, so a fade
 * starts only on a change.
 */
using UnityEngine;

public class CSimpleActorHud : MonoBehaviour {
	private CGPLife m_life;
	public CActor m_actor;
	public CBar m_lifeFill;
	private CWidget m_hud;
	private bool m_showing = true;

	// Use this for initialization
	void Start () {
		if(m_actor != null) {
			m_life = m_actor.GetComponent<CGPLife>();
		}
		m_hud = GetComponent<CWidget>();
		m_showing = m_hud.m_isActive;
	}
	
	// Update is called once per frame
	void Update () {
		if(m_life != null) {
			if(m_lifeFill != null) {
				m_lifeFill.Value = m_life.GetLifePercent();
			}

			bool show = ShouldShowHud();
			if(show != m_showing) {
				if(m_lifeFill != null)
				{
					// On every show or hide switch, the bar is set to 0 after this frame's fill.
					// The next frame refills it.
					m_lifeFill.Value = 0;
				}
				if(m_hud != null) {
					if(show) {
						m_hud.FadeIn(0.5f);
					} else {
						m_hud.FadeOut(0.5f);
					}
				}
				m_showing = show;
			}
		} else if (m_showing) {
			if(m_life != null)
			{
				m_lifeFill.Value = 0;
			}

			if(m_hud != null) {
				m_hud.FadeOut(0.5f);
			}
			m_showing = false;
		}
	}

	private bool ShouldShowHud() {
		if(m_life.IsDead()) {
			return false;
		}

		if(m_actor.HasStatus<CStatusObfuscated>() && !CMatchController.GetInstance().IsDMMachine()) {
			return false;
		}

		if(m_life.GetLifePercent() < 1) {
			return true;
		}

		return false;
	}
}
