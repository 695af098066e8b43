/// <summary>
/// Six themes valued 0 to 5, with RANDOM last at 6.
/// </summary>
public enum EPCGTheme
{
	GARDEN = 0,
	MANSION,
	BACKYARD,
	DUNGEON,
	ARCANE_KINGDOM,
	CANNIBAL_KINGDOM,
	RANDOM
}
