/*
 * Adds a fixed margin around the base layout: the minimum size grows by the margin on both sides,
 * and m_area is inset in place before the base CalculateAreas runs.
 */
using UnityEngine;

public class CWidgetGroup : CWidget
{
	public Vector2 m_margin;

	public override Vector2 MinimumArea ()
	{
		m_size = base.MinimumArea ();

		m_size.x += 2 * m_margin.x * ScaleX;
		m_size.y += 2 * m_margin.y * ScaleY;

		return m_size;
	}

	public override void CalculateAreas ()
	{
		m_area.x += m_margin.x * ScaleX;
		m_area.y += m_margin.y * ScaleY;
		m_area.width -= m_margin.x * ScaleX * 2;
		m_area.height -= m_margin.y * ScaleY * 2;

		base.CalculateAreas ();
	}
}
