/// <summary>
/// Three attack states, numbered implicitly from 0 (IDLE) to 2 (LAST_LOOP).
/// </summary>
public enum EAttackStates
{
	IDLE,
	ON_COURSE,
	LAST_LOOP
}
