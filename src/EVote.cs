/// <summary>
/// Vote choices; NONE is zero, so an unset field reads NONE.
/// </summary>
public enum EVote
{
	NONE,
	CONTINUE,
	LOBBY
}
