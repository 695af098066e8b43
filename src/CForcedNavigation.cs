/*
 * Holds the widgets to move to in each of the four directions.
 */
using UnityEngine;

public class CForcedNavigation : CBaseWidgetComponent<CWidget>
{
	public CWidget m_up;
	public CWidget m_left;
	public CWidget m_down;
	public CWidget m_right;
}
