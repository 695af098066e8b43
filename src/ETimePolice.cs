/// <summary>
/// Explicit values: AFFECTED is 0 and the default, NOT_AFFECTED is 1.
/// </summary>
public enum ETimePolice
{
	AFFECTED     = 0,
	NOT_AFFECTED = 1
}
