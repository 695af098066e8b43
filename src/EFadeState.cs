/// <summary>
/// Four fade states declared as IN, OUT, ON, OFF, valued zero to three.
/// </summary>
public enum EFadeState
{
	IN,
	OUT,
	ON,
	OFF
};
