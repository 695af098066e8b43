/// <summary>
/// Receives each event through a single HandleEvent call.
/// </summary>
public interface IEventListener
{
	void HandleEvent(IEvent e);
}
