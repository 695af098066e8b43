/// <summary>
/// Three possession abilities with no none member, so the default is PA_BLINK.
/// </summary>
public enum EDMPossessionAbilities
{
	PA_BLINK,		// 0 -- 
	PA_HEAL,		// 1 --
	PA_FREEZE		// 2 --
}
