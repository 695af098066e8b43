/// <summary>
/// Off is 0, as EPolicyType.Off is, while Individual and Group keep values 3 and 4.
/// </summary>
public enum EPolicyTypeSubset
{
	Off,
	Individual = EPolicyType.Individual,
	Group = EPolicyType.Group
}
