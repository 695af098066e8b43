/*
 * Shrinks the widget's area to the largest rectangle with the m_aspectRatioX:m_aspectRatioY
 * proportion that fits inside it, then places that rectangle by m_hAlign and m_vAlign. The work
 * runs in a handler added to BeforeUpdateScale in StartMe.
 */
using UnityEngine;

public class CAspectLimitedFrame : CWidget
{
	public float m_aspectRatioX = 4;
	public float m_aspectRatioY = 3;

	public EHorizontalAlign m_hAlign = EHorizontalAlign.Center;

	public EVerticalAlign m_vAlign = EVerticalAlign.Center;

	private Rect rect;

	protected override void StartMe()
	{
		base.StartMe();
		BeforeUpdateScale += delegate
		{
			// fc is the largest factor that keeps both sides inside the area; e.g. 800x400 at 4:3
			// gives min(200, 133.3) = 133.3, so 533.3x400, and Center moves x by (800 - 533.3) / 2
			// = 133.3.
			float fc = Mathf.Min(m_area.width / m_aspectRatioX, m_area.height / m_aspectRatioY);
			m_size.x = m_aspectRatioX * fc;
			m_size.y = m_aspectRatioY * fc;

			switch(m_hAlign)
			{
			case EHorizontalAlign.Center:
				m_area.x = m_area.x + ((m_area.width - m_size.x) / 2);
				break;
			case EHorizontalAlign.Left:
				m_area.x = m_area.x;
				break;
			case EHorizontalAlign.Right:
				m_area.x = m_area.xMax - m_size.x;
				break;
			}

			switch(m_vAlign)
			{
			case EVerticalAlign.Center:
				m_area.y = m_area.y + ((m_area.height - m_size.y) / 2);
				break;
			case EVerticalAlign.Top:
				m_area.y = m_area.y;
				break;
			case EVerticalAlign.Bottom:
				m_area.y = m_area.yMax - m_size.y;
				break;
			}
			m_area.width = m_size.x;
			m_area.height = m_size.y;
		};
	}

	public override Vector2 MinimumArea()
	{
		// Returns the size from the last fit instead of measuring children.
		return m_size;
	}
}
