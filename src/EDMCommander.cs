/// <summary>
/// Commander choices, with NONE at 0 and six named commanders after it.
/// </summary>
public enum EDMCommander
{
	NONE,
	MIND_SQUID,
	MINO_COW,
	BEHOLDER,
	TREANT,
	HIPPO,
	ELDER_DRAGON
}
