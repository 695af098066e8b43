/*
 * Sets an action HUD widget's label text code and revive bar value, and fades the widget in or out
 * over m_fadeTime.
 */
using UnityEngine;

public class CHUDActionBar : MonoBehaviour
{
	public CLabel m_actionLabel;
	public CBar	  m_reviveFill;

	private CWidget m_attachedWidget;

	public float m_fadeTime = 0.1f;

	public void Start()
	{
		m_attachedWidget = GetComponent<CWidget>();
		// Starts hidden at once, before any Show call.
		m_attachedWidget.FadeOut(0);
	}

	public void SetAction(string actionTXTcode)
	{
		if (m_actionLabel != null)
			m_actionLabel.TextCode = actionTXTcode;
	}

	public void SetValue(float val)
	{
		m_reviveFill.Value = val;
	}

	public void Hide()
	{
		if(m_attachedWidget)
			m_attachedWidget.FadeOut(m_fadeTime);
	}

	public void Show()
	{
		if(m_attachedWidget)
			m_attachedWidget.FadeIn(m_fadeTime);
	}
}
