/// <summary>
/// Called when an interactive game event fires between a source and a target actor.
/// </summary>
public delegate void DIntereactiveGameEvent(EInteractiveGameEvent id, CActor source, CActor target, object[] data);
