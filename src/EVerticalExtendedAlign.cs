/// <summary>
/// Vertical alignment with Justified added after Up, Center and Bottom.
/// </summary>
public enum EVerticalExtendedAlign
{
	Up,
	Center,
	Bottom,
	Justified
}
