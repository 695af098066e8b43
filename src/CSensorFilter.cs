/*
 * Base for sensor filters. One overload takes a ray hit from ray sensors, and the other takes
 * collider arrays from sphere and trigger sensors.
 */
using UnityEngine;

public abstract class CSensorFilter : CActorComponent
{
    public abstract void HandleInformation(RaycastHit p_hit);
    public abstract void HandleInformation(Collider[] p_colliders);
}
