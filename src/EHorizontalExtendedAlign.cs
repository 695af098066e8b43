/// <summary>
/// The order differs from EHorizontalAlign: here Right is 0 and Justified is 3.
/// </summary>
public enum EHorizontalExtendedAlign
{
	Right,
	Center,
	Left,
	Justified
}
