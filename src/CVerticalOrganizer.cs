/*
 * Stacks its children vertically inside its area, one below the next. MinimumArea takes the widest
 * child and sums child heights plus spacing. CalculateAreas picks a start y and a gap from
 * m_verticalAlign, then walks the children, placing each one and moving tempRect down. The
 * per-child steps are delegates cached in AwakeMe, and they share m_size, tempRect and tempSpacing
 * with the methods that run them.
 */
using UnityEngine;

public class CVerticalOrganizer : CWidget
{
	public EHorizontalAlign m_horizontalAlign = EHorizontalAlign.Center;
	public EVerticalExtendedAlign m_verticalAlign = EVerticalExtendedAlign.Center;
	public float m_defaultSpacing;
	public Vector2 m_margin;
	public bool m_drawMinimumAreaForeach;
	private float tempSpacing;
	private Rect tempRect = new Rect ();

	protected override void AwakeMe ()
	{
		base.AwakeMe ();
		m_calculateAreas_ForEachChild = CalculateAreas_ForEachChild;
		m_minimumArea_ForEachChild = MinimumArea_ForEachChild;
	}

	private void MinimumArea_ForEachChild (CWidget w, int i)
	{
		w.MeasureArea ();

		m_size.x = Mathf.Max (w.m_size.x, m_size.x);
		m_size.y += w.m_size.y + m_defaultSpacing * ScaleY;
	}

	public override Vector2 MinimumArea ()
	{
		m_size.x = 0;
		m_size.y = 0;
		ForeachChild (true, false, true, m_minimumArea_ForEachChild);
		m_size.x += 2 * m_margin.x * ScaleX;
		// One spacing per child was added, so one is removed to leave gaps only between children:
		// heights 20, 30 and 40 with spacing 5 and margin.y 10 give 90 + 15 + 20 - 5 = 120.
		m_size.y += (2 * m_margin.y - m_defaultSpacing) * ScaleY;
		return m_size;
	}

	public override void CalculateAreas ()
	{
		MinimumArea ();
		switch (m_verticalAlign)
		{
		case EVerticalExtendedAlign.Center:
			tempRect.y = m_area.y + (m_area.height - m_size.y) / 2 + m_margin.y * ScaleY;
			break;
		case EVerticalExtendedAlign.Bottom:
			// m_size.y includes both margins, so the stack ends one margin above the bottom.
			tempRect.y = m_area.y + m_area.height + (m_margin.y * ScaleY - m_size.y);
			break;
		case EVerticalExtendedAlign.Up:
		case EVerticalExtendedAlign.Justified:
			tempRect.y = m_area.y + m_margin.y * ScaleY;
			break;
		}

		switch (m_verticalAlign)
		{
		case EVerticalExtendedAlign.Up:
		case EVerticalExtendedAlign.Center:
		case EVerticalExtendedAlign.Bottom:
			tempSpacing = m_defaultSpacing * ScaleY;
			break;
		case EVerticalExtendedAlign.Justified:
			// Justified spreads the leftover height over the gaps: in a 150-high area with the 120
			// above and 3 active children, (150 - 120) / 2 + 5 = 20.
			tempSpacing = (m_area.height - m_size.y) / (ActiveChildsCount - 1) + m_defaultSpacing * ScaleY;
			break;
		}
		ForeachChild (true, false, true, m_calculateAreas_ForEachChild);
	}

	private CWidget.ForEachChildDelegate1 m_calculateAreas_ForEachChild;
	private CWidget.ForEachChildDelegate1 m_minimumArea_ForEachChild;

	private void CalculateAreas_ForEachChild (CWidget w, int i)
	{
		// Width is the child's own measured width when m_drawMinimumAreaForeach is set, and the
		// full content width otherwise.
		tempRect.width = m_drawMinimumAreaForeach ? w.m_size.x : m_size.x - 2 * m_margin.x * ScaleX;

		switch (m_horizontalAlign)
		{
		case EHorizontalAlign.Center:
			tempRect.x = m_area.x + (m_area.width - tempRect.width) / 2;
			break;
		case EHorizontalAlign.Left:
			tempRect.x = m_area.x + m_margin.x * ScaleX;
			break;
		case EHorizontalAlign.Right:
			tempRect.x = m_area.x + m_area.width - (tempRect.width + m_margin.x * ScaleX);
			break;
		}

		tempRect.height = w.m_size.y;

		// The slot is clipped to m_area, and the clipped height is what moves y down for the next
		// child.
		CCriticalMath.Intersection (ref tempRect, ref m_area, ref tempRect);
		w.SetArea (ref tempRect);

		tempRect.y += tempRect.height + tempSpacing;
	}
}
