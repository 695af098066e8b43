/// <summary>
/// Rotation choices: NONE is 0, CLOCKWISE is 1, COUNTER_CLOCKWISE is 2.
/// </summary>
public enum EPCGRotationType
{
	NONE = 0,
	CLOCKWISE,
	COUNTER_CLOCKWISE
}
