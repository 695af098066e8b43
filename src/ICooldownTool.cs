/// <summary>
/// Tool with an owning actor, a settable cooldown and a current time.
/// </summary>
public interface ICooldownTool
{
	CActor Actor
	{
		get;
	}

	void SetCooldown(float newCooldown);

	float GetCooldown();

	float GetCurrentTime();
}
