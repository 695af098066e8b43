/// <summary>
/// Tool notified through OnRelease, taking no arguments and returning nothing.
/// </summary>
public interface IChargedBrainTool
{
	void OnRelease();
}
