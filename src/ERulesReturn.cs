/// <summary>
/// DONT_CARE is -1, NO is 0 and YES is 1, so default(ERulesReturn) is NO.
/// </summary>
public enum ERulesReturn
{
	DONT_CARE = -1,
	NO,
	YES
}
