using UnityEngine;
using Pathfinding;
using Behave.Runtime;
using Semaphored;

/// <summary>
/// This inherits all of CBrawlerBrain's aggression behaviour unchanged.
/// </summary>
public class CBreederMiniMeBrain : CBrawlerBrain {
}
