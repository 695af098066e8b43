/// <summary>
/// Card categories; NONE is 0, so an unset field reads as NONE.
/// </summary>
public enum ECardType
{
	NONE,
	MONSTER,
	SPECIAL,
	SPELL,
	SPAWNER,
	EVILCARD
}
