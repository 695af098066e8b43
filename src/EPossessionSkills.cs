public enum EPossessionSkills
{
	/// <summary>
	/// Slot order of the possession skill bar.
	/// </summary>
	SPACE_TOOL,
	PRIMARY_SKILL,
	SECONDARY_SKILL,
	TERTIARY_SKILL,
	QUATERNARY_SKILL,
	ULTRA_SKILL
}
