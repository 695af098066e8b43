/// <summary>
/// Room sizes rise from SMALL at 0 to LARGE at 2.
/// </summary>
public enum EPCGRoomsSize
{
	SMALL = 0,
	MEDIUM,
	LARGE
}
