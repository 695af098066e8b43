/// <summary>
/// Callback receiving a pathfinding path object.
/// </summary>
public delegate void OnPathDelegate(Pathfinding.Path p);
