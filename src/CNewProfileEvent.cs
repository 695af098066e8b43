/// <summary>
/// Event carrying a profile name together with the widget that sent it.
/// </summary>
public class CNewProfileEvent : CEvent
{
    public string m_name;

    public CNewProfileEvent(CWidget sender, string name)
        : base(sender)
    {
        m_name = name;
    }
}
