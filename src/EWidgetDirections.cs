/// <summary>
/// Four navigation directions; UP is zero and so the default.
/// </summary>
public enum EWidgetDirections
{
	UP,
	LEFT,
	RIGHT,
	DOWN
}
