/*
 * Places idle creeps inside this brush's volume. Each prefab in the given list is spawned once at
 * a random floor point with a random yaw, and a gizmo draws the volume in the editor.
 */
using UnityEngine;
using System.Collections.Generic;

public class CIdleBrush : CCriticalComponent
{
    public void Activate(List<GameObject> idles)
    {
        foreach (GameObject idle in idles)
        {
            bool onLimit = false;

            Vector3 position = CUnityUtils.ProjectOnFloorRandomPosition(transform, out onLimit);
            // A zero position or a point on the floor limit counts as a failure; that creep is
            // logged and not retried.
            if (position != Vector3.zero && !onLimit)
                CDMMain.GetDMModule<CDMMain>().SpawnCreep(
                    ESpawnOrigin.IDLE,
                    idle,
                    position,
                    Quaternion.Euler(0.0f, Random.Range(0.0f, 360.0f), 0.0f));
            else
                Debug.LogWarning("Failed on idle spawn on " + transform.parent.name + " " + name);
        }
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = CGlobalDesignVariables.K_IDLE_BRUSH_COLOR;
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.DrawCube(Vector3.zero, new Vector3(1, 1, 1));
        Gizmos.DrawWireCube(Vector3.zero, new Vector3(1, 1, 1));
    }

    void OnDrawGizmos() {

    }
}
