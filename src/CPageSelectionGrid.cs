/*
 * Lays out a fixed x-by-y grid of widgets under a CPageSelection. Every slot starts as a
 * placeholder instantiated from the "emptyWidget" resource. A CColumn returned by GetColumn then
 * swaps real widgets into chosen rows of its column through SetSlot.
 */
using System;
using UnityEngine;

public class CPageSelectionGrid
{
	public CPageSelectionGrid(CPageSelection selection, int x, int y)
	{
		this.m_pageSelection = selection;
		this.m_slots = new CWidget[x, y];
		// The prefab is loaded once and instantiated for every slot.
		UnityEngine.Object emptyPrefab = Resources.Load(this.m_emptyWidgetPath);
		// Gives the page selection the same column and row counts as the slot array.
		this.m_pageSelection.m_columns = x;
		this.m_pageSelection.m_rows = y;
		for (int i = 0; i < y; i++)
		{
			for (int j = 0; j < x; j++)
			{
				CWidget slot = (UnityEngine.Object.Instantiate(emptyPrefab) as GameObject).GetComponentInChildren<CWidget>();
				// Names follow row-major order. With x = 3, column 1 of row 2 gets 1 + 2*3 = 7,
				// written as "00007".
				slot.name = (j + i * x).ToString("D5");
				this.m_pageSelection.AddChild(slot, true);
				this.m_slots[j, i] = slot;
			}
		}
	}

	public CPageSelectionGrid.CColumn GetColumn(int index)
	{
		// Each call returns a new handle that holds only the grid and the column index.
		return new CPageSelectionGrid.CColumn(this, index);
	}

	protected void SetSlot(CWidget widget, int x, int y)
	{
		// The new widget takes over the placeholder's name before the placeholder is removed, so
		// the slot keeps its position-based name.
		widget.SetName(this.m_slots[x, y].name);
		this.m_pageSelection.RemoveChild(this.m_slots[x, y], true);
		this.m_slots[x, y] = widget;
		this.m_pageSelection.AddChild(widget, true);
	}

	private CPageSelection m_pageSelection;

	private CWidget[,] m_slots;

	private string m_emptyWidgetPath = "emptyWidget";

	/// <summary>
	/// A thin view of one column: Add(w, y) places w at row y of that column and replaces whatever
	/// was there.
	/// </summary>
	public class CColumn
	{
		public CColumn(CPageSelectionGrid grid, int index)
		{
			this.m_index = index;
			this.m_parent = grid;
		}

		public void Add(CWidget w, int y)
		{
			this.m_parent.SetSlot(w, this.m_index, y);
		}

		private int m_index;

		private CPageSelectionGrid m_parent;
	}
}
