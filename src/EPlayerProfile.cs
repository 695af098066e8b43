/// <summary>
/// Profiles One, Two and Three are valued 0 to 2, and Host is 3.
/// </summary>
public enum EPlayerProfile
{
	One,
	Two,
	Three,
	Host
}
