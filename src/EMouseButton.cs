/// <summary>
/// Mouse buttons valued 0 to 2, in the order left, right, middle.
/// </summary>
public enum EMouseButton
{
	LEFT_BUTTON,
	RIGHT_BUTTON,
	MIDDLE_BUTTON
}
