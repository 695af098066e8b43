/// <summary>
/// Spawn origins run from NONE at 0 to OWNERSHIP_CHANGE, last at 13.
/// </summary>
public enum ESpawnOrigin
{
	NONE = 0,
	IDLE,
	SPAWNER,
	SQUAD,
	SPECIAL_SPAWNING,
	HORDE,
	ELITE,
	ELITE_CREEPS,
	SUMMON,
	MINI_BOSS,
	MINI_BOSS_CREEP,
	DM_SQUAD,
	DM_COMMANDER,
	OWNERSHIP_CHANGE

}
