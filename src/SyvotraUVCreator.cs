/*
 * Copies the mesh geometry and assigns cylindrical UVs. u is the angle around the y axis divided
 * by 2π, in -0.5 to 0.5. v = 1 - (y + 0.5), so heights from -0.5 to 0.5 map v from 1 down to 0;
 * e.g. y = 0.25 gives 0.25.
 */
using UnityEngine;

public class SyvotraUVCreator : MonoBehaviour {
    void Start() {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        Mesh newMesh = new Mesh();
        Vector3[] verts = mesh.vertices;
        

        newMesh.vertices = mesh.vertices;
        newMesh.normals = mesh.normals;
        newMesh.triangles = mesh.triangles;
        
        Vector2[] UVs = new Vector2[verts.Length];
        for (int i = 0; i < verts.Length; i++) {
            Vector3 vert = verts[i];
            UVs[i].x = Mathf.Atan2(-vert.x,vert.z) / (2 * Mathf.PI);
            UVs[i].y = 1 - (verts[i].y + 0.5f);
        }

        newMesh.uv = UVs;

        GetComponent<MeshFilter>().mesh = newMesh;
    }
}
