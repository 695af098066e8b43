/// <summary>
/// Five spell categories valued 0 to 4, with SUPPORT first.
/// </summary>
public enum ESpellCategory
{
	SUPPORT,
	STRUCTURES,
	COMBAT,
	TRICKS,
	TRAPS
}
