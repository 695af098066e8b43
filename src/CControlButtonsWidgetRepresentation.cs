/*
 * Builds the control-remapping table: one column per connected input and one row per axis
 * direction or button that any input maps in its gameplay or menu mapping. Start gathers the
 * distinct axes and buttons across all inputs, sizes a CPageSelectionGrid, and has m_rowTitles
 * write the matching row labels. It then fills each column with a remap widget for every axis
 * direction and button that input maps. Axis rows come first, four per axis, and button rows
 * follow them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CControlButtonsWidgetRepresentation : CBaseWidgetComponent<CPageSelection>
{
	public CControlButtonsWidgetRepresentation()
	{
	}

	/// <summary>
	/// Each widget gets its own CRemapAxisComponent for one direction. The component is registered
	/// on this page's widget, so it receives selection events for every cell in the grid and must
	/// filter out the ones that are not its own.
	/// </summary>
	private CWidget CreateAxisBtn(IInput input, EInputAxis axis, EAxis2DDirections dir, bool menuMap)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(this.m_prefab) as GameObject;
		CWidget widget = gameObject.GetComponent<CWidget>();
		CRemapAxisComponent remapComponent = gameObject.AddComponent<CRemapAxisComponent>();
		remapComponent.SetInfo(input, axis, dir, menuMap);
		this.Widget.AddEventListener(remapComponent);
		return widget;
	}

	private CWidget CreateBtn(IInput input, EInputButtons btn, bool menuMap)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(this.m_prefab) as GameObject;
		CWidget widget = gameObject.GetComponent<CWidget>();
		CRemapButtonComponent remapComponent = gameObject.AddComponent<CRemapButtonComponent>();
		remapComponent.SetInfo(input, btn, menuMap);
		this.Widget.AddEventListener(remapComponent);
		return widget;
	}

	/// <summary>
	/// Items keep first-seen order and duplicates are skipped. That order becomes the row order,
	/// and Start later reads it back with IndexOf.
	/// </summary>
	private void AddRangeIfNotContains<T>(ref List<T> list, IList<T> other)
	{
		foreach (T item in other)
		{
			if (!list.Contains(item))
			{
				list.Add(item);
			}
		}
	}

	/// <summary>
	/// Fills four consecutive rows starting at initialPos in the order LEFT, RIGHT, UP, DOWN.
	/// CControlTableButtons.SetLists writes its L, R, U and D labels in the same order, so the two
	/// must stay in step.
	/// </summary>
	private void AddAxisOnColumn(IInput inp, EInputAxis axis, CPageSelectionGrid.CColumn collum, int initialPos, bool menuMap)
	{
		collum.Add(this.CreateAxisBtn(inp, axis, EAxis2DDirections.LEFT, menuMap), initialPos);
		collum.Add(this.CreateAxisBtn(inp, axis, EAxis2DDirections.RIGHT, menuMap), initialPos + 1);
		collum.Add(this.CreateAxisBtn(inp, axis, EAxis2DDirections.UP, menuMap), initialPos + 2);
		collum.Add(this.CreateAxisBtn(inp, axis, EAxis2DDirections.DOWN, menuMap), initialPos + 3);
	}

	private void Start()
	{
		// The index of each input in this list is its column number.
		IList<IInput> allInputs = CInputController.GetInstance().GetAllInputs();
		List<EInputButtons> buttons = new List<EInputButtons>();
		List<EInputAxis> axes = new List<EInputAxis>();
		foreach (IInput input in allInputs)
		{
			this.AddRangeIfNotContains<EInputButtons>(ref buttons, input.GetGameplayMapping().GetAllMappedButtons());
			this.AddRangeIfNotContains<EInputButtons>(ref buttons, input.GetMenuMapping().GetAllMappedButtons());
			this.AddRangeIfNotContains<EInputAxis>(ref axes, input.GetGameplayMapping().GetAllMappedAxis());
			this.AddRangeIfNotContains<EInputAxis>(ref axes, input.GetMenuMapping().GetAllMappedAxis());
		}
		// The row count is the button rows plus four rows per axis. For example, 2 axes and 3
		// buttons give 3 + 2*4 = 11 rows.
		this.m_grid = new CPageSelectionGrid(this.Widget, allInputs.Count, buttons.Count + axes.Count * 4);
		this.m_rowTitles.SetLists(axes, buttons);
		for (int i = 0; i < allInputs.Count; i++)
		{
			IInput inp = allInputs[i];
			IList<EInputAxis> allMappedAxis = inp.GetGameplayMapping().GetAllMappedAxis();
			CPageSelectionGrid.CColumn column = this.m_grid.GetColumn(i);
			for (int j = 0; j < allMappedAxis.Count; j++)
			{
				// An axis at position k in the shared list occupies rows k*4 to k*4+3. For
				// example, position 1 uses rows 4 to 7.
				this.AddAxisOnColumn(inp, allMappedAxis[j], column, axes.IndexOf(allMappedAxis[j]) * 4, false);
			}
			allMappedAxis = inp.GetMenuMapping().GetAllMappedAxis();
			for (int k = 0; k < allMappedAxis.Count; k++)
			{
				// Menu axes use the same rows as gameplay axes. If both mappings contain the same
				// axis, the menu widget is placed second and replaces the gameplay one in that
				// slot.
				this.AddAxisOnColumn(inp, allMappedAxis[k], column, axes.IndexOf(allMappedAxis[k]) * 4, true);
			}
			IList<EInputButtons> allMappedButtons = inp.GetGameplayMapping().GetAllMappedButtons();
			for (int l = 0; l < allMappedButtons.Count; l++)
			{
				// Button rows are offset past the whole axis block. With 2 axes, the button at
				// index 1 lands on row 1 + 8 = 9. A menu button added later on the same row
				// replaces the gameplay one.
				column.Add(this.CreateBtn(inp, allMappedButtons[l], false), buttons.IndexOf(allMappedButtons[l]) + axes.Count * 4);
			}
			allMappedButtons = inp.GetMenuMapping().GetAllMappedButtons();
			for (int m = 0; m < allMappedButtons.Count; m++)
			{
				column.Add(this.CreateBtn(inp, allMappedButtons[m], true), buttons.IndexOf(allMappedButtons[m]) + axes.Count * 4);
			}
		}
	}

	public GameObject m_prefab;

	public CControlTableButtons m_rowTitles;

	private CPageSelectionGrid m_grid;
}
