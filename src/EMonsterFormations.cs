/// <summary>
/// Which specific monsters are involved in the paltoon
/// </summary>
public enum EMonsterFormations
{
	/// <summary>
	/// Shape used to lay out a group of monsters.
	/// </summary>
	SQUARE,
	LINE
}
