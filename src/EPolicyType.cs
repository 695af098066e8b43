/// <summary>
/// Five policy kinds; Individual is 3 and Group is 4, values that EPolicyTypeSubset reuses.
/// </summary>
public enum EPolicyType
{
	Off,
	CopyFather,
	RelayToFather,
	Individual,
	Group
}
