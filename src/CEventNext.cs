/// <summary>
/// Sends this event when the next button is pressed
/// </summary>
public class CEventNext : CEvent
{
    /// <summary>
    /// Carries only the sender widget.
    /// </summary>
    public CEventNext(CWidget sender)
        : base(sender)
    {

    }
}
