/// <summary>
/// Directions with LEFT at 0, RIGHT at 1, DOWN at 2 and UP at 3.
/// </summary>
public enum EPCGDirection
{
	LEFT = 0,
	RIGHT,
	DOWN,
	UP
}
