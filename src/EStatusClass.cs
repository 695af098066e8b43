/// <summary>
/// Status classes: NONE is 0, four ENEMY kinds follow, then PLAYER at 5.
/// </summary>
public enum EStatusClass
{
	NONE,
	ENEMY_BASIC,
	ENEMY_SPECIAL,
	ENEMY_BOSS,
	ENEMY_BUILDING,
	PLAYER
}
