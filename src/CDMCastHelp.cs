/*
 * Shows or hides a help panel whose label text is chosen from a card's cast type or set to a fixed
 * direction prompt; visibility is driven only through the widget's m_isActive flag, which Awake
 * clears.
 */
using UnityEngine;

public class CDMCastHelp : MonoBehaviour {
	public CLabel m_label;
    
	CWidget m_mainWidget;

	void Awake ()
	{
		m_mainWidget = GetComponent<CWidget>();
		m_mainWidget.m_isActive = false;
	}

	public void ShowCardHelp(CDMCard p_card)
	{
		// The text code ends with the cast type's string form, so each cast type needs a matching
		// text entry.
		m_label.TextCode = "DM_CAST_HELP_" + p_card.m_castType;
		m_mainWidget.m_isActive = true;
	}

	public void HideCardHelp()
	{
		m_mainWidget.m_isActive = false;
	}

	public void ShowDirectionHelp()
	{
		m_label.TextCode = "<Select Spell Direction";
		m_mainWidget.m_isActive = true;
	}
}
