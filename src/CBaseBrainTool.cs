/*
 * Abstract base for actor tools that can be started, cut short, and queried for activity and
 * readiness.
 */
using UnityEngine;

public abstract class CBaseBrainTool : CActorComponent
{
    public abstract void Use();
    public abstract void Interrupt();
    public abstract bool IsOnCourse();
    public abstract bool CanUse();
}
