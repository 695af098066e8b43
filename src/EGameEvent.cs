/// <summary>
/// Game-wide event identifiers numbered implicitly from zero in declaration order, so GAME_PAUSE is
/// 0, RESERVED_1 is 24 and ENEMY_SPAWN is 53. RESERVED_1 still occupies its slot, so every member
/// after it keeps its number. Inserting or removing a member shifts the value of every member that
/// follows. That matters wherever these values are stored or compared as integers. ITEM_COLLECTED
/// and OPEN_CHEST share names with EEvents members, but they belong to a separate type.
/// </summary>
public enum EGameEvent
{
        GAME_PAUSE,
        NO_LIFE_LEFT,
        ITEM_COLLECTED,
        AVENGER_BARREL_BORN,
        BLOCK_START,
        BLOCK_END,
        START_HOLY_SHIT,
        END_HOLY_SHIT,
        AK_KISS_MY_FROG_START,
        AK_KISS_MY_FROG_END,
        AK_CUP_CUP_START,
        AK_CUP_CUP_BEGIN,
        AK_CUP_CUP_END,
        AK_CUP_CUP_OUT_OF_AMMO,
        AK_ELDER_DRAGON_START,
        AK_ELDER_DRAGON_END,
        AK_ELDER_DRAGON_BERZERK,
        AK_ELDER_DRAGON_ULTRA_START,
        AK_ELDER_DRAGON_ULTRA_END,
        RIDE_START,
        RIDE_END,
        PLAYER_SPAWNED,
        SHEEP_SPAWNED,
        AK_ELDER_DRAGON_BORN,
        RESERVED_1,
        DRAGON_ULTRA_WAVE,
        DM_REFILL,
        TICKET_COLLECTED,
        ALMOST_IN_THE_END_OF_LEVEL,
        LEVEL_GENERATION_DONE, // is used to habilitate the HUD for the tutorial match
        STATE_CHANGED,
        PLAYER_LOGOUT,
        PCG_CRITICAL_PATH_ADVANCED,
        BOSS_BERSERK,
        BOSS_DEATH,
        HERO_LEVEL_UP,
        SPAWNER_SPAWNED,
        RIDE_FIRST_WAVE,
        RIDE_FINAL_WAVE,
        HERO_USED_CLASS_SKILL,		//Can be used to Analytics
        HERO_USED_WEAPON_SKILL,		//Can be used to Analytics
        HERO_USED_POTION_SKILL,		//Can be used to Analytics
	OPEN_CHEST,
	ITEM_DROP,
	SYNERGY_TRIGGERED,
	BOSS_TREASURE_OPEN,
	EVIL_LAUGH,
	CK_DINORIDE_MOMENT,
	AK_CUP_CUP_FULL_OF_AMMO,
	BOSS_ULTRA_DEPLOY,
	MINI_BOSS_DEATH,
	MINI_BOSS_ULTRA_DEPLOY,
	KILL_DOOR_OPENED,
	ENEMY_SPAWN
}
