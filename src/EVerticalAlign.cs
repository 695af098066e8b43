/// <summary>
/// Three vertical alignment choices; Top is zero, so it is the default.
/// </summary>
public enum EVerticalAlign
{
	Top,
	Center,
	Bottom
}
