// Stand-in for the Unity engine's MeshFilter (UnityEngine): only the members the game calls.
// As in Unity, reading mesh gives this filter its own copy of the shared mesh (or a new empty mesh).
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        private Mesh m_mesh;
        private bool m_instanced;

        public Mesh sharedMesh
        {
            get { return m_mesh; }
            set { m_mesh = value; m_instanced = false; }
        }

        public Mesh mesh
        {
            get
            {
                if (!m_instanced)
                {
                    m_mesh = m_mesh != null ? m_mesh.Copy() : new Mesh();
                    m_instanced = true;
                }
                return m_mesh;
            }
            set { m_mesh = value; m_instanced = true; }
        }
    }
}
