using UnityEngine;

/// <summary>
/// Moves its children up by the scroll offset. The offset is in unscaled units and stops at the
/// children's height, when all of them have scrolled past the top; reaching it sends one
/// CScrollEndEvent, and a later offset below it allows another.
/// </summary>
public class CScroller : CWidget
{
    private float m_scrollY = 0;
    private bool m_endSent = false;

    public void SetScrollY(float y)
    {
        m_scrollY = y;
    }

    public override void CalculateAreas()
    {
        float contentHeight = ChildsArea().y;
        float offset = Mathf.Max(m_scrollY * ScaleY, 0);
        if (offset >= contentHeight)
        {
            offset = contentHeight;
            if (!m_endSent)
            {
                m_endSent = true;
                SendEvent(new CScrollEndEvent(this));
            }
        }
        else
        {
            m_endSent = false;
        }

        // Children copy this area, so they are laid out moved up by the offset.
        m_area.y -= offset;
        base.CalculateAreas();
        m_area.y += offset;
    }
}
