/// <summary>
/// Each stamp has an explicit value, from MAGE_DOWN at 0 up to DM_MODE_SCORE at 7.
/// </summary>
public enum EGUIStamps
{
	MAGE_DOWN    = 0,
	ROGUE_DOWN   = 1,
	WARRIOR_DOWN = 2,
	TICKET_PLUS  = 3,
	TICKET_MINUS = 4,
	PAUSE        = 5,
	GAME_OVER	 = 6,
	DM_MODE_SCORE = 7
}
