public enum EPlayMode
{
	/// <summary>
	/// Explicit zero, so a default value means adventure mode.
	/// </summary>
	ADVENTURE_MODE = 0,
	DM_MODE,			// dungeon master mode
	INFINITY_MODE
}
