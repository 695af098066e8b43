public enum EDropClass 
{// When changing this, update DropPrizeUpgradeAbilityModifier.cs accodingly
	MONSTER,
	MONSTER_SPECIAL,
	MONSTER_ELITE,
	BARREL,
	SHEEP,
	CHEST,
	SPECIAL_CHEST,
	BOSS_CHEST,
	NULL,
	BOSS,
	MONSTER_MINI_BOSS
}
