/*
 * Editor-visible volume that, when activated, spawns the network spawner prefab at a random
 * floor-projected point inside its transform.
 */
using UnityEngine;

public class CSpawnerBrush : CCriticalComponent
{
    public void Activate()
    {
        bool acerto = false;
        Vector3 p = CUnityUtils.ProjectOnFloorRandomPosition(transform, out acerto);
        // Spawns only when the point is not zero and acerto came back false; otherwise it logs a
        // warning.
        if (p != Vector3.zero && !acerto)
        {
            CNetwork.Instantiate(CDMMain.GetDMModule<CDMMain>().m_spawnerPrefab, p, Quaternion.identity);
        }
        else
        {
            Debug.LogWarning("Failed on spawner spawn on "+transform.parent.name+" "+this.name);
        }
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = (CGlobalDesignVariables.K_SPAWNER_BRUSH_COLOR);
        Gizmos.matrix = this.transform.localToWorldMatrix;
        Gizmos.DrawCube(Vector3.zero, new Vector3(1, 1, 1));
        Gizmos.DrawWireCube(Vector3.zero, new Vector3(1, 1, 1));
    }

    void OnDrawGizmos()
    {

    }

}
