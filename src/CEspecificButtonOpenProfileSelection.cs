/// <summary>
/// When an input interact event for the configured button arrives, opens profile selection for the
/// cursor's last action profile and skips the event.
/// </summary>
public class CEspecificButtonOpenProfileSelection : CEventListener
{
    public EInputButtons m_button;

    public override void HandleEvent(IEvent e)
    {
        if (e is CInputInteractEvent && ((CInputInteractEvent)e).m_button == m_button)
        {
            CStaticWidgets.ChooseProfile(((CInputInteractEvent)e).m_cursor.LastActionProfile);
            e.Skip();
        }
    }
}
