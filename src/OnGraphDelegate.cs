/*
 * Callback receiving a pathfinding navigation graph.
 */
using Pathfinding;

public delegate void OnGraphDelegate(Pathfinding.NavGraph graph);
