/// <summary>
/// Internal enum with four plain levels, then five DM_MODE levels, and UNKNOWN last at 9.
/// </summary>
enum EGameDificult
{
	CASUAL,
	HEROIC,
	EPIC,
	SUICIDE,
	DM_MODE_VERY_EASY,
	DM_MODE_EASY,
	DM_MODE_NORMAL,
	DM_MODE_HARD,
	DM_MODE_VERY_HARD,
	UNKNOWN
}
