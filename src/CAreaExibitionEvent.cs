using UnityEngine;

/// <summary>
/// Sent when a widget shows an area, for example the part of it that is selected.
/// </summary>
public class CAreaExibitionEvent : CEvent
{
    /// <summary>
    /// The area shown, in the sender's drawing coordinates.
    /// </summary>
    public Rect m_area;

    public CAreaExibitionEvent(Rect area, CWidget sender)
        : base(sender)
    {
        m_area = area;
    }
}
