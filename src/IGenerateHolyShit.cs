/// <summary>
/// A single Generate call that reports its outcome as a bool.
/// </summary>
public interface IGenerateHolyShit
{
	bool Generate();
}
