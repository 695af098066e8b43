/// <summary>
/// Values are set explicitly from 1 to 5, so no member is zero and default(EFxControl) matches none
/// of them.
/// </summary>
public enum EFxControl
{
	LocalOnly						= 0x1,
	Networked						= 0x2,
	NetworkedWithControl			= 0x3,
	NetworkedBuffered				= 0x4,
	NetworkedWithControlBuffered	= 0x5
}
