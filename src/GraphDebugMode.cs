/// <summary>
/// Graph debug display modes, including G, H, F, penalty and tags.
/// </summary>
public enum GraphDebugMode
{
	Areas,
	G,
	H,
	F,
	Penalty,
	Connections,
	Tags
}
