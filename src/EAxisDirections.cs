/// <summary>
/// Sign of an axis direction: positive is 0, negative is 1.
/// </summary>
public enum EAxisDirections
{
	AXIS_POSITIVE,
	AXIS_NEGATIVE
}
