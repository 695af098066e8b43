/*
 * At awake, registers itself as an event listener on its widget; it also holds the loadout
 * buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class CLoadoutController : CBaseWidgetComponent<CWidget>
{
	public List<CButton> m_specificLoadouts;
	public CButton m_changeLoadout;
	
	protected void Awake()
	{
		Widget.AddEventListener(this);
	}
}
