/// <summary>
/// Room types: NONE is 0, three sizes follow, then LOWKEY at 4 and HIGHKEY at 5.
/// </summary>
public enum ERoomType
{
	NONE,
	SMALL,
	MEDIUM,
	BIG,
	LOWKEY,
	HIGHKEY
}
