/// <summary>
/// Anything that can be told to relocalize itself.
/// </summary>
public interface ILocalizable
{
	void Relocalize();
}
