/// <summary>
/// This event is about the specific inputs, button/key down.
/// So we know what CWidget (per example: CButton, CRadioButton ) need to do when they received this. 
/// </summary>
public class CInputInteractEvent : CEvent
{
    /// <summary>
    /// The input that fired the event, matched by listeners against their own configured button.
    /// </summary>
    public EInputButtons m_button;
    public IInterfaceCursor m_cursor;

    public CInputInteractEvent(CWidget sender, EInputButtons button, IInterfaceCursor cursor)
        : base(sender)
    {
        m_button = button;
        m_cursor = cursor;
    }
}


/// <summary>
/// This event is about the specific inputs, button/key held.
/// So we know what CWidget (per example: CButton, CRadioButton ) need to do when they received this. 
/// </summary>
public class CInputHoldEvent : CEvent
{
    /// <summary>
    /// Sent while the input is held, as opposed to the single press of CInputInteractEvent.
    /// </summary>
    public EInputButtons m_button;
    public IInterfaceCursor m_cursor;

    public CInputHoldEvent(CWidget sender, EInputButtons button, IInterfaceCursor cursor)
        : base(sender)
    {
        m_button = button;
        m_cursor = cursor;
    }
}
