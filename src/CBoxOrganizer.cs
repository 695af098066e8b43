/*
 * Lays out children in a grid of equal cells sized by the widest and tallest child, stretching the
 * column spacing to fill the width beside a scroll track on the right. MinimumArea measures the
 * children, and CalculateAreas turns that into columns, spacing and unclipped cell rects kept in
 * m_realAreas. DrawMe shifts those stored rects so the selected cell stays inside the margins,
 * then re-clips each child and draws the track and bar. Selection moves by arrow directions
 * (UP/DOWN jump one row) or by mouse click, where a second click on the selected child within
 * m_dobleClickTime sends a button event.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBoxOrganizer : CWidget, ISelectionName
{
	public float m_minimumSpacing;
	public bool m_differSpacings;
	private float m_usedSpacing;

	private Vector2 m_MaxSize;
	public Vector2 m_margin;

	public CPattern m_scroll;
	public CPattern m_scrollBar;
	public float m_scrollWidth;
	private Rect m_scrollBarRect = new Rect();
	private Rect m_scrollRect = new Rect();
	private float m_desiredScrollDist = 0;
	public float m_scrollDist = 0;

	/// <summary>
	/// Unclipped cell rects by child index; children only ever get these clipped to m_area, and
	/// scrolling moves them here.
	/// </summary>
	private List<Rect> m_realAreas = new List<Rect>();

	private int m_selected;

	public bool m_isCircular;
	public bool m_backSelection;
	/// <summary>
	/// Column count from CalculateAreas; UP and DOWN move the selection by this many.
	/// </summary>
	private int m_itensByLine;

	private Rect tempRect = new Rect();

	public int Selection
	{
		get { return m_selected; }
		set
		{
			// Clamped to [0, ChildsCount - 1], and ChangedSelection runs even if the value did not
			// change.
			m_selected = value;

			if(m_selected < 0) m_selected = 0;
			if(m_selected >= ChildsCount) m_selected = ChildsCount - 1;

			ChangedSelection();
		}
	}

	public bool SelectionIsValid
	{
		get { return m_selected < ChildsCount && m_selected >= 0; }
	}

	public string SelectionName
	{
		get
		{
			if(SelectionIsValid)
			{
				CWidget child = GetChild(m_selected);
				if(child is CIcon)
				{
					return ((CIcon)child).IconCode.ToString();
				}
				else if(child is CLabel)
				{
					return ((CLabel)child).TextCode.ToString();
				}
			}
			return string.Empty;
		}
	}

	public int m_maxItemsByRow = int.MaxValue;
	/// <summary>
	/// Starts well above m_dobleClickTime so the very first click cannot count as a double click.
	/// </summary>
	private float m_lastSelectTime = 100;
	private float m_dobleClickTime = 0.75f;


	public override void InnerUpdate()
	{
		m_lastSelectTime = m_lastSelectTime + CCriticalTime.RealDeltaTime;
	}

	public override bool Direction(EWidgetDirections direction)
	{
		switch(direction)
		{
		case EWidgetDirections.UP:
			Selection -= m_itensByLine;
			break;
		case EWidgetDirections.LEFT:
			Selection--;
			break;
		case EWidgetDirections.RIGHT:
			Selection++;
			break;
		case EWidgetDirections.DOWN:
			Selection += m_itensByLine;
			break;
		}
		return true;
	}


	public void ChangedSelection()
	{
		if(SelectionIsValid)
		{
			SendEvent(new CNewItemSelected(this, GetChild(m_selected)));
		}
	}

	protected override bool BaseDefaultInteraction(IInterfaceCursor cursor)
	{
		if(SelectionIsValid)
		{
			SendEvent(new CNewItemSelected(this, GetChild(m_selected), true));
		}
		return true;
	}


	public override Vector2 MinimumArea()
	{
		m_MaxSize.x = m_size.x = 0;
		m_MaxSize.y = m_size.y = 0;

		ForeachChild(true, false, true, delegate(CWidget w, int i)
		{
			w.MeasureArea();
			// m_MaxSize keeps the tallest and widest child, which CalculateAreas uses as the cell
			// size.
			m_MaxSize.y = m_size.y = Mathf.Max(w.m_size.y, m_size.y);
			m_size.x += w.m_size.x + m_minimumSpacing * ScaleX;
			m_MaxSize.x = Mathf.Max(w.m_size.x, m_MaxSize.x);
		});

		// Each child added one trailing spacing; subtracting one leaves spacing only between
		// children.
		m_size.x += (2 * m_margin.x - m_minimumSpacing) * ScaleX;
		m_size.y += 2 * m_margin.y * ScaleY;

		return m_size;
	}


	public override void CalculateAreas()
	{
		// Measure area
		MeasureArea();

		//Scroll
		m_scrollRect.width = m_scrollWidth * ScaleX;
		m_scrollRect.x = m_area.x + m_area.width - m_scrollRect.width;
		m_scrollRect.y = m_area.y;
		m_scrollRect.height = m_area.height;

		m_scrollBarRect.x = m_scrollRect.x + (m_scrollRect.width / 10);
		m_scrollBarRect.width = (m_scrollRect.width * 8) / 10;
		m_scrollBarRect.y = m_area.y;
		m_scrollBarRect.height = m_area.height / 4;



		// Columns fit in the width minus margins and track, at least 1; e.g. width 500, margin 10,
		// track 20, spacing 10, cell 80: 460 / 90 = 5.1, so 5.
		m_itensByLine = Mathf.Min((int)Mathf.Max(1, (m_area.width - m_margin.x * 2 * ScaleX - m_scrollRect.width) / (m_minimumSpacing * ScaleX + m_MaxSize.x)), m_maxItemsByRow);

		// Calculate spacing
		if(m_itensByLine > 1)
		{
			// Leftover width shared by the gaps; continuing the example, (500 - 40 - 400) / 4 =
			// 15.
			m_usedSpacing = (m_area.width
				- (m_margin.x * 2 * ScaleX + m_scrollRect.width)
				- m_itensByLine * m_MaxSize.x
			) / (m_itensByLine - 1);
		}
		else
		{
			m_usedSpacing = m_minimumSpacing;
		}

		// Centres the row of cells; in the example 460 + 15 - 5 * 95 = 0, so x stays at m_area.x
		// and the margin is added per child.
		float x = m_area.x + (m_area.width
			- (m_margin.x * 2 * ScaleX + m_scrollRect.width)
			+ m_usedSpacing
			- m_itensByLine * (m_usedSpacing + m_MaxSize.x)
		) / 2;

		while(m_realAreas.Count < ChildsCount)
			m_realAreas.Add(new Rect(0, 0, 0, 0));

		ForeachChild(true, false, true, delegate(CWidget w, int i)
		{
			tempRect = m_realAreas[i];

			tempRect.x = x + m_margin.x * ScaleX
				+ (i % m_itensByLine) * (m_usedSpacing + m_MaxSize.x);
			// Rows use m_minimumSpacing when m_differSpacings is set, otherwise the same stretched
			// spacing as the columns.
			tempRect.y = m_area.y + m_margin.y * ScaleY
				+ (i / m_itensByLine) * ((m_differSpacings ? m_minimumSpacing : m_usedSpacing) + m_MaxSize.y);

			tempRect.width = m_MaxSize.x;
			tempRect.height = m_MaxSize.y;

			m_realAreas[i] = tempRect;

			// Only the clipped copy goes to the child; m_realAreas keeps the full cell for
			// scrolling and the scroll bar.
			CCriticalMath.Intersection(ref m_area, ref tempRect, ref tempRect);
			w.SetArea(ref tempRect);

			if(w is CIcon)
			{
				((CIcon)w).SetCenter(tempRect.x + tempRect.width / 2, tempRect.y + tempRect.height / 2);
			}
		});

		// Re-clamps through the setter because the child count may have changed since the last
		// layout.
		if(Selection < 0)
			Selection = 0;
		if(Selection >= ChildsCount)
			Selection = ChildsCount - 1;
	}

	protected void CMouseClickEvent(CMouseClickEvent e)
	{
		Vector2 pos = e.MousePosition;
		ForeachChild(true, false, true, delegate(CWidget w, int i)
		{
			if(w.Area.Contains(pos))
			{
				if(Selection == i)
				{
					// A repeat click on the selected child counts only within m_dobleClickTime;
					// clicking any other child just selects it.
					if(m_lastSelectTime <= m_dobleClickTime)
					{
						SendEvent(new CButtonEvent(this, null));
					}
				}
				else
				{
					Selection = i;
				}
				m_lastSelectTime = 0;
				e.Skip();
				return true;
			}
			return false;
		});
	}

	public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
	{
		if(SelectionIsValid)
		{
			// Signed offset that brings the selected cell's edge back inside the margins; negative
			// moves content up.
			if(m_area.yMax - m_margin.y < m_realAreas[m_selected].yMax)
				m_desiredScrollDist = m_area.yMax - m_margin.y - m_realAreas[m_selected].yMax;

			if(m_area.y + m_margin.y > m_realAreas[m_selected].y)
				m_desiredScrollDist = m_realAreas[m_selected].y - (m_area.y + m_margin.y);
		}

		if(m_desiredScrollDist != 0)
		{
			// Every stored cell is shifted by the same amount and re-clipped, so the change
			// persists into later frames.
			float dist = m_desiredScrollDist + m_scrollDist;
			m_desiredScrollDist = 0;
			ForeachChild(true, false, true, delegate(CWidget w, int i)
			{
				tempRect = m_realAreas[i];
				tempRect.y = tempRect.y + dist;
				m_realAreas[i] = tempRect;

				if(w is CIcon)
				{
					((CIcon)w).SetCenter(tempRect.x + tempRect.width / 2, tempRect.y + tempRect.height / 2);
				}

				CCriticalMath.Intersection(ref m_area, ref tempRect, ref tempRect);
				w.SetArea(ref tempRect);
			});
		}
		float scrollHeigth;
		if(SelectionIsValid)
		{
			// The bar's top and height are drawArea's position and height scaled by track height
			// over content height; e.g. content 800, track 400, draw height 400 gives a bar of
			// 200.
			scrollHeigth = m_realAreas[m_realAreas.Count - 1].yMax - m_realAreas[0].y + m_margin.y * 2;

			m_scrollBarRect.y = m_scrollRect.y + ((drawArea.y - (m_realAreas[0].y - m_margin.y)) * m_scrollRect.height / scrollHeigth);

			m_scrollBarRect.height = Mathf.Min((drawArea.height * m_scrollRect.height / scrollHeigth), m_scrollRect.height);
		}

		m_scroll.Draw(ref m_scrollRect, ref m_realScale, ref m_color, ref CURRENT_CLIP);
		m_scrollBar.Draw(ref m_scrollBarRect, ref m_realScale, ref m_color, ref CURRENT_CLIP);
	}


	public override void DebugDrawMe()
	{
		GUI.Box(m_area, transform.name);
		GUI.Box(m_scrollBarRect, string.Empty);
		GUI.Box(m_scrollRect, string.Empty);
		ForeachChild(false, false, true, delegate(CWidget w, int i)
		{
			GUI.Box(w.Area, string.Empty);
		});
	}

	public override void UpdateSelectionArea(ref Rect drawArea)
	{
		if(SelectionIsValid)
		{
			// The selected child's area, clipped to what is visible in drawArea.
			m_selectionArea = GetChild(m_selected).Area;
			CCriticalMath.Intersection(ref m_selectionArea, ref drawArea, ref m_selectionArea);
		}
	}
}
