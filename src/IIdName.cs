/// <summary>
/// Exposes a read-only string identifier name.
/// </summary>
public interface IIdName
{
	string IdName
	{
		get;
	}
}
