/*
 * Listens for selection events on its widget and swaps a target widget's background texture to
 * match the selected entry. An entry whose golden icon is locked gets the locked texture. The DM
 * and infinite entries get their own textures, and every other entry gets the default. The title
 * and subtitle color and shadow fields are only held here.
 */
using UnityEngine;
using System.Collections.Generic;

/*
 * GAMEOBJECT ATTACHED!
 */
public class CChangeBkgOnSelectionMapSelection : CBaseWidgetComponent<CWidget>
{
	public Texture2D m_defaultBkg;
	
	public CWidget m_bkgToChange;
	
	public CWidget m_dmWidget;
	public Texture2D m_dmBkg;
	
	public CWidget m_infiniteWidget;
	public Texture2D m_infiniteBkg;
	
	public Texture2D m_lockedBkg;
	
	public Color m_titleColor;
	public List<CTextShadowInfo> m_titleShadows;
	
	public Color m_titleColorSpecific;
	public List<CTextShadowInfo> m_titleShadowsSpecific;
	
	public Color m_subtitleColor;
	public List<CTextShadowInfo> m_subtitleShadows;
	
	public Color m_subtitleColorSpecific;
	public List<CTextShadowInfo> m_subtitleShadowsSpecific;
	
	void Awake()
	{
		Widget.AddEventListener(this);
		// The target starts on the default background before any selection arrives.
		m_bkgToChange.m_backgroud.m_base = m_defaultBkg;
		
	}
	
	protected void CSelectedWidgetEvent(CSelectedWidgetEvent ev)
	{
		CIconGoldenSetter golden = ev.GetSender().GetComponentInChildren<CIconGoldenSetter>();
		// The lock check comes first, so a locked DM or infinite entry still shows the locked
		// texture.
		if ( golden != null && golden.IsLocked )
		{
			m_bkgToChange.m_backgroud.m_base = m_lockedBkg;
		}
		else if ( ev.GetSender() == m_dmWidget )
		{
			m_bkgToChange.m_backgroud.m_base = m_dmBkg;
		}
		else if ( ev.GetSender() == m_infiniteWidget )
		{
			m_bkgToChange.m_backgroud.m_base = m_infiniteBkg;
		}
		else
		{
			m_bkgToChange.m_backgroud.m_base = m_defaultBkg;
		}
	}
}
