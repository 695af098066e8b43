/// <summary>
/// This event passes when the close button in some popup has been pressed.
/// So someone needs to deal with the button motions.
/// </summary>
public class CCloseButtonPressed : CEvent
{
    public CCloseButtonPressed(CWidget w) : base(w)
    {
    }
}

public class CCloseButton : CEventListener
{
    public CWidget m_popup;
    public string m_buttonTag = "closeBtn";
    public override void HandleEvent(IEvent e)
    {
        // Any button whose tag matches closes the popup, not one specific instance.
        if (e is CButtonEvent && e.GetSender().m_tag == m_buttonTag)
        {
            // The close event is sent while the popup is still attached to its parent.
            m_popup.SendEvent(new CCloseButtonPressed(m_popup));
            
            if (m_popup.Parent != null)
            {
                m_popup.Parent.RemoveChild(m_popup);
            }
           
            m_popup.Deactivate();
            // Skipping keeps other listeners from handling the same press.
            e.Skip();
        }
    }
}
