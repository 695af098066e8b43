/// <summary>
/// The re-presentative event for interact with a button widget
/// </summary>
public class CButtonEvent : CEvent
{
    /// <summary>
    /// The cursor
    /// </summary>
    public IInterfaceCursor m_cursor;

    /// <summary>
    /// Initialize with the sender widget and the button used.
    /// </summary>
    /// <param name="sender">The sender widget</param>
    /// <param name="cursor">THe cursor used</param>
    public CButtonEvent(CWidget sender, IInterfaceCursor cursor)
        : base(sender)
    {
        // Keeps the cursor that pressed the button, so listeners can tell which player acted.
        m_cursor = cursor;
        
    }
}
