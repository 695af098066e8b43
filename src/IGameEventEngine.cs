/// <summary>
/// Registers and triggers game events; interactive events also pass two CActor arguments before the
/// data.
/// </summary>
public interface IGameEventEngine
{
	void RegisterCallback(EGameEvent id, DGameEvent d);

	void RegisterCallback(EInteractiveGameEvent id, DIntereactiveGameEvent d);

	void TriggerEvent(EGameEvent id, params object[] data);

	void TriggerEvent(EInteractiveGameEvent id, CActor s, CActor t, params object[] data);
}
