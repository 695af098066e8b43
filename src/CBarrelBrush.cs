/*
 * Spawns a square formation of networked barrel prefabs around this brush's floor-projected
 * position, and draws the brush volume as a cube gizmo in the editor.
 */
using UnityEngine;

public class CBarrelBrush : CCriticalComponent
{
    public void Activate(int num, int avengers)
    {
        CMonsterFormation formation =
            CDMMain.GetDMModule<CDMMain>().GenerateFormation(EMonsterFormations.SQUARE, CUnityUtils.ProjectOnFloor(transform.position), num, 2.4f);

        for (int i = 0; i < num; i++)
        {
            // The formation marks a slot it could not place with Vector3.zero; such slots are
            // logged and skipped, so fewer than num barrels may appear.
            Vector3 position = formation.m_positions[i];
            if (position != Vector3.zero)
            {
                GameObject p = null;

                p = CDMMain.GetDMModule<CDMMain>().m_barrelPrefab;

                CNetwork.Instantiate(
                    p,
                    position,
                    Quaternion.identity);
            }
            else
                Debug.LogWarning("Failed on barrel spawn on " + transform.parent.name + " " + name);
        }
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = CGlobalDesignVariables.K_BARREL_BRUSH_COLOR;
        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.DrawCube(Vector3.zero, new Vector3(1, 1, 1));
        Gizmos.DrawWireCube(Vector3.zero, new Vector3(1, 1, 1));
    }

    void OnDrawGizmos() {

    }
}
