/*
 * Sets the label to a playthrough's name and, when a background widget is given, loads the
 * matching prefixed banner texture, such as banner_DMT.
 */
using UnityEngine;

/*
 * GAMEOBJECT ATTACHED!
 */
[RequireComponent(typeof(CLabel))]
public class CLabelComponentLevelSetter : CBaseWidgetComponent<CLabel>
{
	public CWidget m_bkg;
	public string m_bkgPrefix = "banner_";
	
	public void SetPlayThru(EPlayThru pt)
	{
		Widget.TextCode = pt.ToString();
		if ( m_bkg != null )
		{
			m_bkg.m_backgroud.m_base = (Texture2D)Resources.Load(m_bkgPrefix + pt);
		}
	}
}
