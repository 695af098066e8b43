/// <summary>
/// Three character classes plus ALL, which sits last at value 3.
/// </summary>
public enum ECharacterClass
{
	MAGE,
	ROGUE,
	WARRIOR,
	ALL
}
