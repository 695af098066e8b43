/// <summary>
/// Entrance layouts run from FOUR_WAY at 0 to DEAD_END at 4.
/// </summary>
public enum EPCGRoomsEntrances
{
	FOUR_WAY = 0,
	THREE_WAY,
	CORNER,
	ACROSS,
	DEAD_END
}
