/*
 * Empty marker component with no members of its own beyond CCriticalComponent.
 */
using UnityEngine;

public class CLastPCGWaypoint : CCriticalComponent
{
}
