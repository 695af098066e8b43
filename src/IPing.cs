/// <summary>
/// Exposes a ping time as an integer.
/// </summary>
public interface IPing
{
	int PingTime
	{
		get;
	}
}
