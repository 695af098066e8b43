/// <summary>
/// Four game fonts, valued 0 to 3 in declaration order, CARTOON_SHOUT first.
/// </summary>
public enum EGameFont
{
	CARTOON_SHOUT,
	LONDON,
	LONDON_TWO,
	UKAI
}
