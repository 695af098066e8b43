/// <summary>
/// Weapon kinds, implicitly numbered 0 to 10 in declaration order.
/// </summary>
public enum EWeaponTypes
{
	FIRE_MAGIC,
	ICE_MAGIC,
	DAGGERS,
	MATCHLOCK,
	SWORD_SHIELD,
	TWO_HANDED,
	LANCE,
	HOLY_MAGIC,
	CLAWS,
	ELETRIC_MAGIC,
	BOW
}
