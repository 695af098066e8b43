/// <summary>
/// States of a clocked tool, numbered 0 (IDLE) through 2 (ON_COOLDOWN).
/// </summary>
public enum EClockedToolState
{
	IDLE,
	WORKING,
	ON_COOLDOWN
}
