/*
 * Second animation engine with no behaviour of its own.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class CDragonBossStaffAnimationEngine : CNetworkedAnimationEngine {
}
