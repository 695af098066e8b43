/*
 * Places active children left to right in one row, using the tallest child for the row height.
 * MinimumArea sums child widths with spacing and margins; CalculateAreas picks the start x and gap
 * from align, then places each child through a per-child callback. tempRect.x is shared between
 * callbacks as a running cursor, and the callbacks are cached delegates that are only set once
 * AwakeMe has run.
 */
using UnityEngine;

//Use CHorizontalOrganizer to organize items horizontally.
public class CHorizontalOrganizer : CWidget
{
	public float m_defaultSpacing = 0.0f;
	public Vector2 m_margin;
	public bool m_giveMaxHeightForChilds = false;
	
	public EHorizontalExtendedAlign align = EHorizontalExtendedAlign.Center;
	public EVerticalAlign m_vAlign = EVerticalAlign.Center;
	
	private float tempSpacing;
	private Rect tempRect = new Rect();
	private Rect tempRect2 = new Rect();
	
	/// <summary>
	/// Stored once in AwakeMe so layout passes reuse the same delegate objects.
	/// </summary>
	private CWidget.ForEachChildDelegate1 m_calculateAreas_ForEachChild;
	private CWidget.ForEachChildDelegate1 m_minimumArea_ForEachChild;
	
	private float ScaledDefaultSpacing
	{
		get
		{
			return m_defaultSpacing * ScaleX;
		}
	}
	
	private float ScaledMarginX
	{
		get
		{
			return m_margin.x * ScaleX;
		}
	}
	
	private float ScaledMarginY
	{
		get
		{
			return m_margin.y * ScaleY;
		}
	}

	protected override void AwakeMe()
	{
		base.AwakeMe();
		m_calculateAreas_ForEachChild = CalculateAreas_ForEachChild;
		m_minimumArea_ForEachChild = MinimumArea_ForEachChild;
	}
	
	public override Vector2 MinimumArea()
	{
		// Reset m_size
		m_size.x = 0;
		m_size.y = 0;

		// Measure area
		ForeachChild(true, false, true, m_minimumArea_ForEachChild);

		// Each child added one trailing spacing; subtracting one leaves it only between children.
		// E.g. widths 50 and 30, spacing 10, margin 5: 100 + 10 - 10 = 100.
		m_size.x += 2*ScaledMarginX - ScaledDefaultSpacing;
		m_size.y += 2*ScaledMarginY;

		return m_size;
	}
	
	private void MinimumArea_ForEachChild(CWidget w, int i)
	{
		w.MeasureArea();
		m_size.y = Mathf.Max(w.m_size.y, m_size.y);
		m_size.x = m_size.x + w.m_size.x + ScaledDefaultSpacing;
	}
	
	
	public override void CalculateAreas()
	{
		// Measure area
		MeasureArea();
		
		// Start x
		switch(align)
		{
		case EHorizontalExtendedAlign.Center:
			tempRect.x = m_area.x + ScaledMarginX + (m_area.width - m_size.x) / 2;
			break;
		case EHorizontalExtendedAlign.Right:
			tempRect.x = m_area.x + m_area.width + (ScaledMarginX - m_size.x);
			break;
		case EHorizontalExtendedAlign.Left:
			tempRect.x = m_area.x + ScaledMarginX;
			break;
		case EHorizontalExtendedAlign.Justified:
			if(ActiveChildsCount > 1)
				tempRect.x = m_area.x + ScaledMarginX;
			else
				tempRect.x = m_area.x + (m_area.width - m_size.x) / 2; // Use Center instead
			break;
		}
		
		// Calculate spacing
		switch(align)
		{
		case EHorizontalExtendedAlign.Right:
		case EHorizontalExtendedAlign.Center:
		case EHorizontalExtendedAlign.Left:
			tempSpacing = ScaledDefaultSpacing;
			break;
		case EHorizontalExtendedAlign.Justified:
			if(ActiveChildsCount > 1)
				tempSpacing = (m_area.width - m_size.x) / (ActiveChildsCount - 1) + ScaledDefaultSpacing;
			else
				tempSpacing = 0.0f;
			break;
		}
		
		// Iterate over childs
		ForeachChild(true, false, true, m_calculateAreas_ForEachChild);
	}
	
	private void CalculateAreas_ForEachChild(CWidget w, int i)
	{
		// Calculate y
		if(m_giveMaxHeightForChilds)
		{
			// Children then start at the top edge with the full measured height, which includes
			// both margins, and m_vAlign is ignored.
			tempRect.y = m_area.y;
		}
		else
		{
			switch(m_vAlign)
			{
			case EVerticalAlign.Top:
				tempRect.y = m_area.y + ScaledMarginY;
				break;
			case EVerticalAlign.Bottom:
				tempRect.y = m_area.y + m_area.height - (ScaledMarginY + w.m_size.y);
				break;
			case EVerticalAlign.Center:
				tempRect.y = m_area.y + (m_area.height - w.m_size.y) / 2;
				break;
			}
		}
		
		// Calculate width and height
		tempRect.width = w.m_size.x;
		tempRect.height = m_giveMaxHeightForChilds ? m_size.y : w.m_size.y;
		
		// Intrersect with main area, set area and increase x
		CCriticalMath.Intersection(ref tempRect, ref m_area, ref tempRect2);
		w.SetArea(ref tempRect2);
		tempRect.x = tempRect.x + tempRect.width + tempSpacing;
	}
}
