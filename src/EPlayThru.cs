/// <summary>
/// Play-through kinds valued 0 to 4, with ARCANE_KINGDOM first at zero.
/// </summary>
public enum EPlayThru
{
	ARCANE_KINGDOM = 0,
	DM_MODE,
	CANNIBAL_KINGDOM,
	DMT,
	INFINITE_DUNGEON
}
