/*
 * Writes meshes as Wavefront OBJ text, either from a Unity Mesh or from raw vertex and triangle
 * arrays. Each file writer builds the whole string in memory through the matching MeshToString
 * overload and then writes it in one go.
 */
using System;
using System.Text;
using UnityEngine;
using Pathfinding;

namespace Pathfinding.Serialize
{
	public class ObjExporter
	{
		public static string MeshToString(Mesh m)
		{ 
			StringBuilder sb = new StringBuilder();
			// The mesh name opens an OBJ group.
			sb.Append("g ").Append(m.name).Append("\n");
			foreach(Vector3 v in m.vertices) {
				// Invariant culture keeps a period as the decimal separator whatever the machine's
				// locale.
				sb.Append(String.Format(System.Globalization.CultureInfo.InvariantCulture, "v {0} {1} {2}\n",v.x,v.y,v.z));
			}
			sb.Append("\n");
			foreach(Vector3 v in m.normals) {
				sb.Append(String.Format(System.Globalization.CultureInfo.InvariantCulture, "vn {0} {1} {2}\n",v.x,v.y,v.z));
			}
			sb.Append("\n");
			// UVs are Vector2 values converted to Vector3, so only x and y are written.
			foreach(Vector3 v in m.uv) {
				sb.Append(String.Format(System.Globalization.CultureInfo.InvariantCulture, "vt {0} {1}\n",v.x,v.y));
			}
			// Faces of every submesh are appended in order, each block after a blank line.
			for (int i=0;i<m.subMeshCount;i++)
			{
				sb.Append("\n");
				int[] triangles = m.GetTriangles(i);
				for (int j=0;j<triangles.Length;j+=3) {
					// OBJ indices start at 1, so vertex 0 is written as 1. The same index is used
					// for position, UV and normal because Unity keeps those arrays parallel;
					// triangle 0,1,2 becomes "f 1/1/1 2/2/2 3/3/3".
					sb.Append(String.Format("f {0}/{0}/{0} {1}/{1}/{1} {2}/{2}/{2}\n",
					                        triangles[j]+1, triangles[j+1]+1, triangles[j+2]+1));
				}
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Writes positions and plain faces only, with no normals or UVs, and reads triangles in
		/// groups of three.
		/// </summary>
		public static string MeshToString(Vector3[] vertices, int[] triangles)
		{ 
			StringBuilder sb = new StringBuilder();

			for (int i=0;i<vertices.Length;i++) {
				Vector3 v = vertices[i];
				sb.Append(string.Format (System.Globalization.CultureInfo.InvariantCulture, "v {0} {1} {2}\n",v.x,v.y,v.z));
			}
			
			for (int i=0;i<triangles.Length;i+=3) {
				sb.Append(string.Format ("f {0} {1} {2}\n",triangles[i]+1, triangles[i+1]+1, triangles[i+2]+1));
			}
			return sb.ToString();
		}

		public static void MeshToFile (Mesh m, string filename)
		{
			// StreamWriter creates or overwrites the file and is disposed when the using block
			// ends.
			using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename))
			{
				sw.Write(MeshToString(m));
			}
		}
		
		public static void MeshToFile (Vector3[] vertices, int[] triangles, string filename)
		{
			using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename))
			{
				sw.Write(MeshToString(vertices, triangles));
			}
		}

	}
}
