/// <summary>
/// Damage kinds; NORMAL is 0, so it is the default damage type.
/// </summary>
public enum EDamageType
{
	NORMAL,
	FIRE,
	LIGHTNING,
	ICE,
	HOLY,
	CURSE,
	BLADES
};
