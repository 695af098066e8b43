/// <summary>
/// Equipment and enchantment kinds, plus SUPER and DM_CARD, numbered 0 to 7.
/// </summary>
public enum EEquipmentType
{
	ARMOR,
	WEAPON,
	HELMET,
	SUPER,
	WEAPON_ENCHAN,
	ARMOR_ENCHAN,
	CLASS_SPECIFIC_ENCHAN,
	DM_CARD
};
