// Stand-in for the Unity engine's Mesh (UnityEngine): only the members the game calls. Holds its arrays.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Each array property clones on get and on set, so editing a returned array changes the mesh
    /// only once it is assigned back; triangles are kept as one index array per submesh, and there
    /// is always at least one.
    /// </summary>
    public class Mesh : Object
    {
        private Vector3[] m_vertices = new Vector3[0];
        private Vector3[] m_normals = new Vector3[0];
        private Vector2[] m_uv = new Vector2[0];
        private Vector2[] m_uv2 = new Vector2[0];
        private int[][] m_subMeshes = new int[][] { new int[0] };

        public Mesh() { }

        internal Mesh Copy()
        {
            Mesh m = new Mesh();
            m.name = name;
            m.m_vertices = (Vector3[])m_vertices.Clone();
            m.m_normals = (Vector3[])m_normals.Clone();
            m.m_uv = (Vector2[])m_uv.Clone();
            m.m_uv2 = (Vector2[])m_uv2.Clone();
            m.m_subMeshes = new int[m_subMeshes.Length][];
            for (int i = 0; i < m_subMeshes.Length; i++) m.m_subMeshes[i] = (int[])m_subMeshes[i].Clone();
            return m;
        }

        public Vector3[] vertices
        {
            get { return (Vector3[])m_vertices.Clone(); }
            set { m_vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
        }

        public Vector3[] normals
        {
            get { return (Vector3[])m_normals.Clone(); }
            set { m_normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])m_uv.Clone(); }
            set { m_uv = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
        }

        public Vector2[] uv2
        {
            get { return (Vector2[])m_uv2.Clone(); }
            set { m_uv2 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
        }

        // All submeshes' triangles together; setting them makes a single submesh.
        public int[] triangles
        {
            get
            {
                int n = 0;
                foreach (int[] s in m_subMeshes) n += s.Length;
                int[] all = new int[n];
                int at = 0;
                foreach (int[] s in m_subMeshes) { s.CopyTo(all, at); at += s.Length; }
                return all;
            }
            set { m_subMeshes = new int[][] { value != null ? (int[])value.Clone() : new int[0] }; }
        }

        public int subMeshCount
        {
            get { return m_subMeshes.Length; }
            set
            {
                int count = Math.Max(value, 1);
                Array.Resize(ref m_subMeshes, count);
                for (int i = 0; i < count; i++) if (m_subMeshes[i] == null) m_subMeshes[i] = new int[0];
            }
        }

        public int[] GetTriangles(int submesh)
        {
            return (int[])m_subMeshes[submesh].Clone();
        }

        public void Clear()
        {
            m_vertices = new Vector3[0];
            m_normals = new Vector3[0];
            m_uv = new Vector2[0];
            m_uv2 = new Vector2[0];
            m_subMeshes = new int[][] { new int[0] };
        }

        // Only reorders data for the graphics card in Unity; the mesh's content is unchanged.
        public void Optimize() { }

        // Each vertex normal is the normalized sum of the face normals of the triangles that use it.
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[m_vertices.Length];
            foreach (int[] tris in m_subMeshes)
            {
                for (int i = 0; i + 2 < tris.Length; i += 3)
                {
                    Vector3 a = m_vertices[tris[i]], b = m_vertices[tris[i + 1]], c = m_vertices[tris[i + 2]];
                    Vector3 face = Vector3.Cross(b - a, c - a);
                    n[tris[i]] += face; n[tris[i + 1]] += face; n[tris[i + 2]] += face;
                }
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            m_normals = n;
        }

        // The box around the vertices, in the mesh's own space.
        public Bounds bounds
        {
            get
            {
                if (m_vertices.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
                Vector3 min = m_vertices[0], max = m_vertices[0];
                foreach (Vector3 v in m_vertices)
                {
                    min = Vector3.Min(min, v);
                    max = Vector3.Max(max, v);
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        // The world-space box around a local box's eight corners carried through the transform.
        internal static Bounds TransformBounds(Bounds local, Transform t)
        {
            Vector3 c = local.center, e = local.extents;
            Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            Vector3 max = -min;
            for (int i = 0; i < 8; i++)
            {
                // Bits 0, 1 and 2 of i pick the plus or minus extent on x, y and z, so i from 0 to
                // 7 gives each corner once; i = 5 is (+x, -y, +z).
                Vector3 corner = new Vector3(c.x + ((i & 1) != 0 ? e.x : -e.x), c.y + ((i & 2) != 0 ? e.y : -e.y), c.z + ((i & 4) != 0 ? e.z : -e.z));
                Vector3 w = t.TransformPoint(corner);
                min = Vector3.Min(min, w);
                max = Vector3.Max(max, w);
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }
}
