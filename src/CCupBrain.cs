/*
 * An empty brain that takes all of its behaviour from CNewBaseAiBrain.
 */
using UnityEngine;
using Pathfinding;

public class CCupBrain : CNewBaseAiBrain  {

}
