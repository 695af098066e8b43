/*
 * Pairs a selected collider with its screen rectangle in GUI coordinates, which CRTSTester
 * refreshes each frame.
 */
using UnityEngine;

public class CRtsSelection{

    public Rect m_rect;
    public Collider m_col;

    public CRtsSelection(Rect r, Collider col)
    {
        m_rect = r;
        m_col = col;
    }
}
