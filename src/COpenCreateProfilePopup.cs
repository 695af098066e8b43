/// <summary>
/// When m_igniter sends a button event, opens the create-profile popup for the profile currently
/// used by m_cursorMap.
/// </summary>
public class COpenCreateProfilePopup : CEventListener
{
    public CButton m_igniter;

    public CUniqueProfileCursorMap m_cursorMap;

    public override void HandleEvent(IEvent e)
    {
        if (e is CButtonEvent && e.GetSender() == m_igniter)
        {
            IProfile p = m_cursorMap.UsedProfile;

            CStaticWidgets.CreateProfile(p);
        }
    }
}
