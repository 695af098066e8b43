/// <summary>
/// Called when an actor event fires, with the event id and its data.
/// </summary>
public delegate void DActorSystemEvent(EEvents id, object data);
