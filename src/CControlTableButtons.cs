/*
 * Writes the row titles for the remap table: four labels per axis, suffixed L, R, U and D, then
 * one label per button. Buttons whose names contain "MENU_" are drawn in yellow and all other
 * labels in white.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CControlTableButtons : CBaseWidgetComponent<CWidget>
{
	public CControlTableButtons()
	{
	}

	private bool IsMenuButton(EInputButtons button)
	{
		return button.ToString().Contains("MENU_");
	}

	public void SetLists(List<EInputAxis> axis, List<EInputButtons> btns)
	{
		// Removes any existing labels first, so calling this again rebuilds the list instead of
		// appending to it.
		this.Widget.ClearChilds(true);
		int index = 0;
		foreach (EInputAxis entry in axis)
		{
			// Uses the same L, R, U, D order that AddAxisOnColumn uses for grid rows, so each
			// title lines up with its row.
			this.AddLabel(index++, entry.ToString() + "L", Color.white);
			this.AddLabel(index++, entry.ToString() + "R", Color.white);
			this.AddLabel(index++, entry.ToString() + "U", Color.white);
			this.AddLabel(index++, entry.ToString() + "D", Color.white);
		}
		foreach (EInputButtons btn in btns)
		{
			this.AddLabel(index++, btn.ToString(), (!this.IsMenuButton(btn)) ? Color.white : Color.yellow);
		}
	}

	private void AddLabel(int i, string s, Color baseColor)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(this.m_prefab) as GameObject;
		CWidget widget = gameObject.GetComponentInChildren<CWidget>();
		// Names are the running index padded to three digits, so 7 becomes "007".
		widget.name = i.ToString("D3");
		this.Widget.AddChild(widget, true);
		widget.ExecuteOn<CLabel>(delegate(CLabel t)
		{
			t.TextCode = s;
			t.m_desiredColor = baseColor;
		});
	}

	public GameObject m_prefab;
}
