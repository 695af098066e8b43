/// <summary>
/// Card cast targets, with UNDEFINED at 0 and so the default value.
/// </summary>
public enum ECardCastType
{
	UNDEFINED,
	HERO,
	MONSTER,
	LOCATION,
	DIRECTION,
	SPAWNER
}
