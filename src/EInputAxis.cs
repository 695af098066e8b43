/// <summary>
/// Five input axes, from AXIS_1 valued 0 to AXIS_5 valued 4.
/// </summary>
public enum EInputAxis
{
	AXIS_1,
	AXIS_2,
	AXIS_3,
	AXIS_4,
	AXIS_5
}
