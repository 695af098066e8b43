/// <summary>
/// EMPTY_FACE_ID is -1; the rest count up from PLAYER_FACE_ID at 0 to NETWORKED_PLAYER_FACE at 7.
/// </summary>
public enum ELobbyFrameState
{
	EMPTY_FACE_ID = -1,
	PLAYER_FACE_ID = 0, 
	BOT_FACE_ID,        
	READY_FACE_ID,      
	ITEM_MENU,          
	ENCHANT_MENU,       
	COLOR_MENU,         
	CLASS_SELECTION,
	NETWORKED_PLAYER_FACE
}
