/// <summary>
/// Exposes a read-only name used for selection.
/// </summary>
public interface ISelectionName
{
	string SelectionName
	{
		get;
	}
}
