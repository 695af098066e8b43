/// <summary>
/// Event raised for a shop page element, carrying that element.
/// </summary>
public class CPageElementClickedEvent : CEvent {
    public CPageElement m_element;
    public CPageElementClickedEvent( CWidget sender, CPageElement element ) : base( sender ) {
        m_element = element;
    }
}
