/// <summary>
/// Path logging levels; None is zero and so the default.
/// </summary>
public enum PathLog
{
	None,
	Normal,
	Heavy,
	InGame,
	OnlyErrors
}
