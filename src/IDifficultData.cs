/// <summary>
/// Difficulty settings: multipliers for drops, monster and spawner HP, damage and monster counts,
/// plus level, evil bonus, start lives and a description tag.
/// </summary>
public interface IDifficultData
{
	/// <summary>
	/// Only this multiplier varies by argument, chosen per drop type.
	/// </summary>
	float GetDificultDropMultiplier(EDropType type);

	float BasicMonsterHpMultiplier
	{
		get;
	}

	float BossMonsterHpMultiplier
	{
		get;
	}

	float EliteMonsterHpMultiplier
	{
		get;
	}

	int EvilBonus
	{
		get;
	}

	int Level
	{
		get;
	}

	float MonsterCountIdleMultiplier
	{
		get;
	}

	float MonsterCountSpawnerMultiplier
	{
		get;
	}

	float MonsterDamageMultiplier
	{
		get;
	}

	float SpawnerHpMultiplier
	{
		get;
	}

	float SpecialsMonsterHpMultiplier
	{
		get;
	}

	float SpellDamageMultiplier
	{
		get;
	}

	int ZeroBasedLevel
	{
		get;
	}

	bool IsInfinity();

	void CheckPlaythruAchievCompletion(CProfileStatistics statistics, EPlayThru thru);

	string GetDescriptionTag();

	int GetStartLifes();
}
