using UnityEngine;


/// <summary>
/// The Mouse events passed by unity
/// </summary>
public class CMouseEvent : CEvent
{
    /// <summary>
    /// The btn
    /// </summary>
    private EMouseButton m_button;

    /// <summary>
    /// Position of the mouse
    /// </summary>
    private Vector2 m_mousePosition;

    /// <summary>
    /// Base for all mouse events: the button and the pointer position at the time of the event.
    /// </summary>
    public CMouseEvent(CWidget sender, EMouseButton btn, Vector2 pos) : base(sender)
    {
        m_button = btn;
        m_mousePosition = pos;
    }

    /// <summary>
    /// Gets the Mouse position
    /// </summary>
    public Vector2 MousePosition
    {
        get
        {
            return m_mousePosition;
        }
    }

    /// <summary>
    /// Gets the mouse button
    /// </summary>
    public EMouseButton Button
    {
        get
        {
            return m_button;
        }
    }
}

/// <summary>
/// Event for a Mouse click and drag
/// </summary>
public class CMouseClickDragEvent : CMouseEvent
{
    /// <summary>
    /// Mouse position delta
    /// </summary>
    private Vector2 m_mousePositionDelta;

    /// <summary>
    /// Initialize the mouse click event.
    /// </summary>
    /// <param name="sender">The sender widget</param>
    /// <param name="btn">The mouse button</param>
    /// <param name="pos">The position of the mouse</param>
    /// <param name="delta">The mouse position delta</param>
    public CMouseClickDragEvent(CWidget sender, EMouseButton btn, Vector2 pos, Vector2 delta)
        : base(sender, btn, pos)
    {
        // The pointer movement since the last drag event, next to the current position.
        m_mousePositionDelta = delta;
    }

    /// <summary>
    /// Gets the position delta of the mouse cursor
    /// </summary>
    public Vector2 MousePositionDelta
    {
        get
        {
            return m_mousePositionDelta;
        }
    }
}

/// <summary>
/// Event for double click
/// </summary>
public class CMouseDoubleClickEvent : CMouseEvent
{
    /// <summary>
    /// Initialize a double click event
    /// </summary>
    /// <param name="sender">Widget that sends the event</param>
    /// <param name="btn">Button pressed</param>
    /// <param name="pos">Position of the mouse</param>
    public CMouseDoubleClickEvent(CWidget sender, EMouseButton btn, Vector2 pos)
        : base(sender, btn, pos)
    {

    }
}

/// <summary>
/// Event that sends if a widget has been clicked
/// </summary>
public class CMouseClickReleaseEvent : CMouseEvent
{
    /// <summary>
    /// Creates an instance of this event that represents a "Mouse Click Release"
    /// </summary>
    /// <param name="sender">Sender widget</param>
    /// <param name="btn">Button pressed</param>
    /// <param name="pos">Position of the mouse pointer</param>
    public CMouseClickReleaseEvent(CWidget sender, EMouseButton btn, Vector2 pos)
        : base(sender, btn, pos)
    { }
}

/// <summary>
/// Event that represents a fast down and immediate release.
/// </summary>
public class CMouseClickEvent : CMouseEvent
{
    /// <summary>
    /// Creates an instance of this event that represents a "Mouse Click"
    /// </summary>
    /// <param name="sender">Sender widget</param>
    /// <param name="btn">Button pressed</param>
    /// <param name="pos">Position of the mouse pointer</param>
    public CMouseClickEvent(CWidget sender, EMouseButton btn, Vector2 pos)
        : base(sender, btn, pos)
    { }
}

/// <summary>
/// Event that represents a sustained down.
/// </summary>
public class CMouseClickingEvent : CMouseEvent
{
    /// <summary>
    /// Create an instance of this event that represents a "Ling Mouse Click / Clicking"
    /// </summary>
    /// <param name="sender">Sender widget</param>
    /// <param name="btn">Button pressed</param>
    /// <param name="pos">Position of the mouse pointer</param>
    public CMouseClickingEvent(CWidget sender, EMouseButton btn, Vector2 pos)
        : base(sender, btn, pos)
    { }
}

/// <summary>
/// Event that represents a click out of some widget.
/// </summary>
public class CMouseClickOutEvent : CEvent
{
    /// <summary>
    /// The mouse position variable
    /// </summary>
    private Vector2 m_mousePos;

    /// <summary>
    /// The widget that got the click event.
    /// </summary>
    private CWidget m_clickedWidget;

    /// <summary>
    /// The mouse button
    /// </summary>
    private EMouseButton m_button;

    /// <summary>
    /// Creates an instance of this event that represents a "Mouse Click Out"
    /// </summary>
    /// <param name="sender">Sender widget</param>
    /// <param name="clicked">The clicked widget</param>
    /// <param name="button">Button pressed</param>
    /// <param name="mousePos">Position of the mouse pointer</param>
    public CMouseClickOutEvent(CWidget sender, CWidget clicked, EMouseButton button, Vector2 mousePos)
        : base(sender)
    {
        // Sent to the widget that lost the click; m_clickedWidget is the widget that got it.
        m_mousePos = mousePos;
        m_clickedWidget = clicked;
        m_button = button;
    }

    /// <summary>
    /// This method gets the mouse button
    /// </summary>
    /// <returns>returns the mouse button.</returns>
    public EMouseButton GetButton()
    {
        return m_button;
    }

    /// <summary>
    /// This metho gets the "new: clicked widget
    /// </summary>
    /// <returns>returns the new clicked widget.</returns>
    public CWidget GetNewClickedWidget()
    {
        return m_clickedWidget;
    }
    /// <summary>
    /// Get the position of this click!
    /// </summary>
    /// <returns>Vector2 of mouse pos</returns>
    public Vector2 GetMousePos()
    {
        return m_mousePos;
    }
}

/// <summary>
/// Event that represents a move of the mouse scroll wheel.
/// </summary>
public class CMouseScrollWheel : CEvent
{
    float m_scroll;
    /// <summary>
    /// The scroll amount is stored as given; its sign gives the direction.
    /// </summary>
    public CMouseScrollWheel(CWidget sender, float m_scroll)
        : base(sender)
    {
        this.m_scroll = m_scroll;
    }

    public float GetScroll()
    {
        return m_scroll;
    }
}
