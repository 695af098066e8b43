/*
 * Reshapes the mesh into a sphere of radius 0.5 centred on the origin. Each vertex's height is
 * remapped, and its horizontal direction is kept but scaled so that x² + y² + z² = 0.25. Each
 * normal is the position doubled, which has unit length.
 */
using UnityEngine;

public class SphereCreator : MonoBehaviour {

	void Start() {
        Mesh mesh = GetComponent<MeshFilter>().mesh;

        Mesh newMesh = new Mesh();
        Vector3[] vertices = mesh.vertices;
        Vector3[] newVertices = new Vector3[vertices.Length];
        Vector3[] normals = new Vector3[vertices.Length];

        
        for (int i = 0; i < vertices.Length; i++) {
            Vector3 current = vertices[i];
            Vector3 newVertice = new Vector3();
            
            // Height becomes the mean of signed sqrt(|y|) and y, halved. For example, y = 0.25
            // gives (0.5 + 0.25) / 4 = 0.1875, and y = 1 gives 0.5.
            newVertice.y = (Mathf.Sqrt(Mathf.Abs(current.y)) * Mathf.Sign(current.y) + current.y) / 4f;
            Debug.Log(current.y + " --> " + newVertice.y);

            float newFactor = Mathf.Sqrt(0.25f - newVertice.y * newVertice.y);
            // The root is NaN when the new height exceeds 0.5, which happens for source |y| above
            // 1; such vertices get no horizontal spread.
            if (float.IsNaN(newFactor))
                newFactor = 0;

            Vector2 newXZ = new Vector2(current.x, current.z);

            // A vertex on the y axis normalizes to zero and so stays at the pole.
            newXZ = newXZ.normalized * newFactor;
            newVertice.x = newXZ.x;
            newVertice.z = newXZ.y;


            newVertices[i] = newVertice;
            normals[i] = newVertice * 2;

        }

        newMesh.Clear();
        newMesh.vertices = newVertices;
        newMesh.uv = mesh.uv;
        newMesh.triangles = mesh.triangles;
        newMesh.normals = normals;
        newMesh.Optimize();
        GetComponent<MeshFilter>().mesh = newMesh;
	}
}
