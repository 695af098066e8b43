/// <summary>
/// Two boss states; NORMAL is 0 and so is the default.
/// </summary>
public enum EDragonBossState
{
	NORMAL,
	BERSERK
}
