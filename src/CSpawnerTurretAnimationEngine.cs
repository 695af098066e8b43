/*
 * Animation engine that plays its "idle" clip when it starts.
 */
using UnityEngine;

public class CSpawnerTurretAnimationEngine : CBaseAnimationEngine2 {
    protected override void OnStart ()
    {
        GetAnimation("idle").Play();
    }
}
