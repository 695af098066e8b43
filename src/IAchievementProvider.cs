/// <summary>
/// Maps an EAchievements value to a handle; Store reports success as bool.
/// </summary>
public interface IAchievementProvider
{
	IAchievement Provide(EAchievements p_achievement);

	bool Store();
}
