/// <summary>
/// Read-only profile basics: gold, stars, bot flag, name and related input.
/// </summary>
public interface IBasicProfileStats
{
	int Gold
	{
		get;
	}

	int Stars
	{
		get;
	}

	bool IsBot
	{
		get;
	}

	IInput GetRelatedInput();

	string ProfileName();
}
