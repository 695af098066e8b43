/// <summary>
/// Order is positional; combined factions are listed as their own values, not as flag bits.
/// </summary>
public enum EFactions
{
	NEUTRAL,		// default behavior
	PLAYERS,		// should be reviewing hits & targetting
	ENEMIES,		// should be reviewing hits & targetting

	PLAYER_TARGETS,	// should be reviewing hits only
	// enemies always attack it 
	// blinking eyes

	BARRELS,		//wooden barrel only
	// targetting is possible (attacking depends on attribute)
	// but not reacting to the player

	ROGUE_DECOY,
	CUP,					// Sheep definition table
	KILL_DOOR,				/// hitting this faction will end the level
	ENEMY_TARGETS,			/// Speical enemy targer
	/// <summary>
	/// Separate value rather than PLAYERS | CUP, so bitwise tests do not apply.
	/// </summary>
	CUP_WITH_PLAYER,		/// PLAYERS + CUP;
	CUP_WITH_ENEMY,			/// CUP + ENEMY;
}
