/// <summary>
/// Exposes its gameplay joystick through one getter.
/// </summary>
public interface IHasGameplayJoystick
{
	CGameplayJoystick GetGameplayJoystick();
}
