/// <summary>
/// The trailing comments give default pad bindings; MENU_OK shares A with ATTACK_BTN.
/// </summary>
public enum EInputButtons
{
	ATTACK_BTN				,   // A    
	ROLL_BTN				,   // Y	
	MENU_OK					,   // A  
	MENU_BACK				,   // B 
	MENU_TAB_RIGHT			,   // RB      
	MENU_TAB_LEFT			,   // LB     
	MENU_RIGHT				,
	MENU_LEFT				,
	MENU_ALTERNATE			,
	MENU_ALTERNATE2			,
	START_BTN				,
	COOLDOWN_SKILL_BTN		,   // RT 
	SUPER_SKILL_BTN			,   // LT 
	ACTION_BTN,
	SWAP_BTN				,   // X  
	SELECT_BTN				,   // XBOX360_BUT_BACK	
	/// <summary>
	/// These comments list RT for left and LT for right, swapped compared with the skill buttons.
	/// </summary>
	MENU_SECONDARY_TAB_LEFT	,	// RT
	MENU_SECONDARY_TAB_RIGHT,	// LT
	NONE,
	OPEN_INGAME_CHAT,
	TRIGGER_SKILL
}
