/// <summary>
/// Achievement handle with unlock, reset and status query, each returning bool.
/// </summary>
public interface IAchievement
{
	bool Unlock(bool p_store);

	bool Reset();

	bool IsUnlocked();
}
