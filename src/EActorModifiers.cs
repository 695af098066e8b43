/// <summary>
/// Four actor modifier kinds, each pinned to an explicit value from 0 to 3.
/// </summary>
public enum EActorModifiers
{
	X_FACTOR = 0,
	STEROIDS = 1,
	SUPER_SPAWNER = 2,
	HIGH_STAKES = 3
}
