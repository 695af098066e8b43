/*
 * At Start, replaces the mesh with a copy in which every vertex at or below y = 0 is moved onto
 * the y axis, keeping its height, while vertices above keep their position. UVs and triangles are
 * copied, and normals are recomputed for the new shape.
 */
using UnityEngine;

public class ConeCreator : MonoBehaviour {
    void Start() {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        Mesh newMesh = new Mesh();
	    Vector3[] vertices = mesh.vertices;
        Vector3[] newVertices = new Vector3[vertices.Length];


        for (int i = 0; i < vertices.Length; i++) {
            Vector3 current = vertices[i];
            // The struct can be stored unassigned because every branch sets all three fields
            // first.
            Vector3 newVertice;
            newVertice.y = current.y;

            if (current.y > 0) {
                newVertice.z = current.z;
                newVertice.x = current.x;
            }
            else {
                newVertice.z = 0;
                newVertice.x = 0;
            }

            newVertices[i] = newVertice;
        }

        newMesh.vertices = newVertices;
        newMesh.uv = mesh.uv;
        newMesh.triangles = mesh.triangles;
        newMesh.RecalculateNormals();
        newMesh.Optimize();
        GetComponent<MeshFilter>().mesh = newMesh;
    }
}
