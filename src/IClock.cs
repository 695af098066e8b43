/// <summary>
/// Time source exposing a current time and a delta time as floats.
/// </summary>
public interface IClock
{
	float time
	{
		get;
	}

	float deltaTime
	{
		get;
	}
}
