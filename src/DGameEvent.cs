/// <summary>
/// Called when a game event fires, with the event id and its data.
/// </summary>
public delegate void DGameEvent(EGameEvent id, object[] data);
