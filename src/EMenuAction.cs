/// <summary>
/// Menu directions; None is 0, so the default value means no direction.
/// </summary>
public enum EMenuAction
{
	None,
	Up,
	Down,
	Left,
	Right
}
