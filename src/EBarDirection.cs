/// <summary>
/// Four bar directions, two vertical then two horizontal, numbered 0 to 3.
/// </summary>
public enum EBarDirection
{
	TOP_DOWN,
	DOWN_TOP,
	RIGHT_LEFT,
	LEFT_RIGHT
}
