/// <summary>
/// Event carrying a selected profile together with the widget that sent it.
/// </summary>
public class CSelectedProfileEvent : CEvent
{
    public IProfile m_selectedProfile;

    public CSelectedProfileEvent(CWidget sender, IProfile profile)
        : base(sender)
    {
        m_selectedProfile = profile;
    }
}
