public enum EDropType
{	
	/// <summary>
	/// The trailing comments give each drop's effect. The values themselves are only positions from
	/// 0.
	/// </summary>
	SMALL_HEALTH,			// +20%
	BIG_HEALTH,				// +40%
	SMALL_COIN,				// +5
	BIG_COIN,				// +15
	BIGGER_COIN,			// +25
	SUPER,					// SUPER ATTACK
	TICKET,					// 1STOCK +50 ATTACK
	HUGE_COIN				// 1% life sting
}
