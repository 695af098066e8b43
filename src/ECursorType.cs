/// <summary>
/// Cursor scopes: single, all profiles or all inputs, numbered 0 to 2.
/// </summary>
public enum ECursorType
{
	SINGLE,
	ALL_PROFILES,
	ALL_INPUTS
}
