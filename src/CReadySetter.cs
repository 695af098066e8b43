/// <summary>
/// Finds the CButton on its own transform in Start and compares each incoming event's sender with
/// it.
/// </summary>
public class CReadySetter : CEventListener
{
    CButton m_button;

    public EPlayerProfile profile;


    void Start()
    {
        m_button = transform.GetComponent<CButton>();
    }

    public override void HandleEvent(IEvent e)
    {
        if (e.GetSender() == m_button)
        {
           
        }
    }
}
