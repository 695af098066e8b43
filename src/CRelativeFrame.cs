/*
 * Narrows the given area to relativeArea, whose values are fractions of that area's width and
 * height (default: the whole area), then lets the base class lay out the result.
 */
using UnityEngine;

public class CRelativeFrame : CWidget
{
    public Rect relativeArea = new Rect(0, 0, 1, 1);

    public override void CalculateAreas()
    {
        m_area.x = m_area.x + relativeArea.x * m_area.width;
        m_area.y = m_area.y + relativeArea.y * m_area.height;
        m_area.width = m_area.width * relativeArea.width;

        m_area.height = m_area.height * relativeArea.height;

        base.CalculateAreas();
    }
}
