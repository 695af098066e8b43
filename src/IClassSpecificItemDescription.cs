/// <summary>
/// Item description whose character class can be read and reassigned.
/// </summary>
public interface IClassSpecificItemDescription
{
	ECharacterClass CharClass
	{
		get;
		set;
	}
}
