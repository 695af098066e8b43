/*
 * Grabbable actor with no members of its own; all grab behaviour is inherited.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class CHotPotatoBombActor : CGrabbableActor
{
}
