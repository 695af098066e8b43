/// <summary>
/// Status advanced one step at a time by each Tick call.
/// </summary>
public interface IClockedStatus
{
	void Tick();
}
