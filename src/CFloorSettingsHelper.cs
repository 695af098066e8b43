/*
 * An editor helper that runs on every Update, edit mode included. It scans all GameObjects and
 * turns those sharing a mesh with any reference filter into floor: it adds a convex MeshCollider
 * if none exists and sets the Floor layer.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CFloorSettingsHelper : CCriticalComponent
{
    public MeshFilter[] m_filtersToTest;

    void Update()
    {
        Debug.Log("FLOOR ARRUMATION IN PROGRESS");

        var lObjs = FindObjectsOfType(typeof(GameObject));
        foreach (var lObj in lObjs)
        {
            var lGo = lObj as GameObject;
            if (lGo == null)
                continue;
            MeshFilter mf = lGo.GetComponent<MeshFilter>();
            if (!mf)
                continue;

            bool needsToAddMeshCollider = false;
            for (int i = 0; i < m_filtersToTest.Length; ++i)
            {
                
                // Matching compares shared meshes, so instances of the same mesh asset match while
                // separate meshes that merely look alike do not; every entry in the array must be
                // assigned.
                if (mf.sharedMesh == m_filtersToTest[i].sharedMesh)
                {
                    needsToAddMeshCollider = true;
                    break;
                }
            }

            if (needsToAddMeshCollider)
            {
                Debug.Log(lGo.name);
                MeshCollider mc = lGo.GetComponent<MeshCollider>();
                if(!mc)
                    mc = lGo.AddComponent<MeshCollider>();
                mc.convex = true;
                lGo.layer = LayerMask.NameToLayer("Floor");

            }

        }    
    }
}
