/// <summary>
/// Named ability state that is deployed onto an actor.
/// </summary>
public interface IPossessionAbilityState
{
	void Deploy(CActor actor);

	string GetName();
}
