using UnityEngine;
using Pathfinding;
using Behave.Runtime;
using Semaphored;

/// <summary>
/// This is a CNewBaseAiBrain with no added behaviour.
/// </summary>
public class CCupBrain : CNewBaseAiBrain  {

}
