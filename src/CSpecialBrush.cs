/*
 * Marker volume that draws as a cube gizmo when selected; its Activate does nothing.
 */
using UnityEngine;

public class CSpecialBrush : CCriticalComponent
{
    public void Activate()
    {

    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = (CGlobalDesignVariables.K_SPECIAL_BRUSH_COLOR);
        Gizmos.matrix = this.transform.localToWorldMatrix;
        Gizmos.DrawCube(Vector3.zero, new Vector3(1, 1, 1));
        Gizmos.DrawWireCube(Vector3.zero, new Vector3(1, 1, 1));
    }

    void OnDrawGizmos()
    {

    }
}
