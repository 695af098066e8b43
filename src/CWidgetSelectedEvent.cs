/// <summary>
/// Event carrying a selected widget together with the widget that sent it.
/// </summary>
public class CWidgetSelectedEvent : CEvent
{
    public CWidget m_selected;

    public CWidgetSelectedEvent(CWidget sender, CWidget selected)
        : base(sender)
    {
        m_selected = selected;
    }
}
