/// <summary>
/// Hot key sources NONE, PAD, KEY and BOTH, valued 0 to 3.
/// </summary>
public enum EHotKey
{
	NONE,
	PAD,
	KEY,
	BOTH
}
