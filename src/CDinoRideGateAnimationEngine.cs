/*
 * Adds no members and inherits its behaviour unchanged from CNetworkedAnimationEngine.
 */
using UnityEngine;

public class CDinoRideGateAnimationEngine : CNetworkedAnimationEngine
{

}
