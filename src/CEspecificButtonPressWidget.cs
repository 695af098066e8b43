/// <summary>
/// Turns an interact event for the configured input button into a default interaction on
/// m_buttonToPress with the same cursor, then skips the event.
/// </summary>
public class CEspecificButtonPressWidget : CEventListener
{
    public EInputButtons m_button;

    public CButton m_buttonToPress;

    public override void HandleEvent(IEvent e)
    {
        if (e is CInputInteractEvent && ((CInputInteractEvent)e).m_button == m_button)
        {
            m_buttonToPress.DefaultIteract(((CInputInteractEvent)e).m_cursor);
            e.Skip();
        }
    }
}
