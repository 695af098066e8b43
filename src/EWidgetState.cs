/// <summary>
/// Widget states; Selected, not None, is zero, hence the default.
/// </summary>
public enum EWidgetState
{
	Selected,
	None,
	Pressed,
	Confirmed
}
