/// <summary>
/// Four 2D axis directions, implicitly numbered 0 to 3 in declared order.
/// </summary>
public enum EAxis2DDirections
{
	LEFT,
	RIGHT,
	UP,
	DOWN
}
