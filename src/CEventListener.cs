/// <summary>
/// Base for listeners that are components; subclasses decide which events they react to.
/// </summary>
public abstract class CEventListener : CCriticalComponent, IEventListener
{
    /// <summary>
    /// This method serves to handle all events passed to this listener
    /// </summary>
    /// <param name="e">Event passed to the listener</param>
    public abstract void HandleEvent(IEvent e);
}
