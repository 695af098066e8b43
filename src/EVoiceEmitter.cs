/// <summary>
/// Picks the voice source: generic, or mage, rogue or warrior.
/// </summary>
public enum EVoiceEmitter
{
	generic,
	mage,
	rogue,
	warrior
}
