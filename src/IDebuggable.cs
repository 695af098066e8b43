/// <summary>
/// Anything whose debug mode can be switched on or off.
/// </summary>
public interface IDebuggable
{
	void SetDebugMode(bool debug);
}
