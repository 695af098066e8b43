/// <summary>
/// Sends this event when the previous button is pressed
/// </summary>
public class CEventPrevious : CEvent
{
    /// <summary>
    /// Carries only the sender widget.
    /// </summary>
    public CEventPrevious(CWidget sender)
        : base(sender)
    {

    }
}
