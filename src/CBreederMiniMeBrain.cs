/*
 * Adds nothing to CBrawlerBrain and uses its aggression handling unchanged.
 */
using UnityEngine;
using Pathfinding;

public class CBreederMiniMeBrain : CBrawlerBrain {
}
