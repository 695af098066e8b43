/// <summary>
/// Interface sound identifiers; NONE is 0, so actual sounds start at CLICK_SMALL with value 1.
/// </summary>
public enum EInterfaceSound
{
	NONE,
	
	CLICK_SMALL,
	CLICK_BIG,
	BUY,
	AREA_SELECTION,
	MOUSE_OVER,
	TAB_CHANGE,
	HELP_CHECK,
	CHECKBOX,
	CANCEL_notUsed,
	BACK,
	VOLUME,
	EQUIP_ARMOR,
	EQUIP_POTION,	
	EQUIP_HELMET,
	EQUIP_WEAPON,
	EQUIP_PERK,
	CARD_SOUND
}
