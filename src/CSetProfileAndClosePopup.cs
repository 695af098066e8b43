/// <summary>
/// Holds button, cursor map and text list references. Its handler takes no action on any event.
/// </summary>
public class CSetProfileAndClosePopup : CEventListener
{
    public CButton m_igniter;

    public CUniqueProfileCursorMap m_cursorMap;

    public CTextList m_profileLister;

    public override void HandleEvent(IEvent e)
    {
    }
}
