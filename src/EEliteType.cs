public enum EEliteType
{
	/// <summary>
	/// CHAINLIGHTNING is 0, the default elite type.
	/// </summary>
	CHAINLIGHTNING,
	HEAL,
	MULTIPLIER,
	SLOW_AREA,
	NINJA,
	/// <summary>
	/// An enemy that is no elite.
	/// </summary>
	NONE,
}
