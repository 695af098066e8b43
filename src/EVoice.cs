/// <summary>
/// Voice cue names; declaration order fixes each member's integer value.
/// </summary>
public enum EVoice
{
	block1,
	block2,
	block3,
	block4,
	beard,
	robes,
	bossStart,
	combat,
	critical,
	itemDrop,
	lowHP,
	random,
	revived,
	ride1,
	ride2Ammo,
	ride2Cup,
	ride3,
	sheep,
	teamDown,
	teamRevive,
	damageOld,
	killOld
}
