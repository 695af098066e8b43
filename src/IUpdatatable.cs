/// <summary>
/// Anything advanced by calling Update.
/// </summary>
public interface IUpdatatable
{
	void Update();
}
