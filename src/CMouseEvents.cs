/// <summary>
/// Event types raised by widgets. The selection, deselection, mouse-in and mouse-out events carry
/// only their sender, and the navigation event also carries an EWidgetDirections value, read
/// through Direction.
/// </summary>
public class CSelectedWidgetEvent : CEvent
{
    public CSelectedWidgetEvent(CWidget sender) : base(sender)
    {
    }
}

public class CUnselectedWidgetEvent : CEvent
{
    public CUnselectedWidgetEvent(CWidget sender) : base(sender)
    {
    }
}

public class CMouseInEvent : CEvent
{
    public CMouseInEvent(CWidget sender) : base(sender)
    {
    }
}

public class CMouseOutEvent : CEvent
{
    public CMouseOutEvent(CWidget sender) : base(sender)
    {
    }
}

public class CWidgetNavigationEvent : CEvent
{
    private EWidgetDirections m_direction;

    public CWidgetNavigationEvent(CWidget sender, EWidgetDirections dir) : base(sender)
    {
        m_direction = dir;
    }

    public EWidgetDirections Direction
    {
        get { return m_direction; }
    }
}
