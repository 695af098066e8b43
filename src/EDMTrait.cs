/// <summary>
/// Trait choices; NONE is explicitly 0, so an unset trait field reads as NONE.
/// </summary>
public enum EDMTrait
{
	NONE = 0,	// 0 --
	CRYSTAL_MINER,	// 1 --
	LONG_SLEEVES,	// 2 --
	QUICK_DRAW,	// 3 --
	MM_HORDES,	// 4 --
	TR_PRESTIGE,	// 5 --
	SO_COMBAT_MASTER,// 6 --
	WA_FREE_RIDER,	// 7 --
	GLADIATOR,	// 8 --
	BUILT_SOLID,	// 9 --
	STEALTH_TRAPS,	// 10 --
}
