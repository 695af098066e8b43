// Stand-in for the Unity engine's Renderer (UnityEngine): only the members the game calls. Draws nothing.
// Materials are art that is not stored, so a renderer that was never given one holds a blank placeholder material.
// As in Unity, reading material/materials gives this renderer its own copies of the shared materials.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] m_shared;
        private bool m_instanced;

        public bool enabled = true;
        public bool castShadows = true;
        public bool receiveShadows = true;

        private Material[] Shared
        {
            get
            {
                if (m_shared == null) m_shared = new Material[] { new Material((Shader)null) };
                return m_shared;
            }
        }

        public Material sharedMaterial
        {
            get { return Shared.Length > 0 ? Shared[0] : null; }
            set
            {
                Material[] mats = (Material[])Shared.Clone();
                if (mats.Length == 0) mats = new Material[1];
                mats[0] = value;
                m_shared = mats;
                m_instanced = false;
            }
        }

        public Material material
        {
            get
            {
                Instance();
                return Shared.Length > 0 ? Shared[0] : null;
            }
            set
            {
                sharedMaterial = value;
                m_instanced = true;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])Shared.Clone(); }
        }

        public Material[] materials
        {
            get
            {
                Instance();
                return (Material[])Shared.Clone();
            }
            set
            {
                m_shared = value != null ? (Material[])value.Clone() : new Material[0];
                m_instanced = true;
            }
        }

        private void Instance()
        {
            if (m_instanced) return;
            Material[] mats = Shared;
            for (int i = 0; i < mats.Length; i++)
                if (mats[i] != null) mats[i] = new Material(mats[i]);
            m_instanced = true;
        }

        // Nothing is drawn, so "seen" stands for: enabled on an active object, with the centre of its box in front of an
        // enabled camera and inside its view.
        public bool isVisible
        {
            get
            {
                if (!enabled || !gameObject.activeInHierarchy) return false;
                Vector3 centre = bounds.center;
                foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
                {
                    Camera cam = (Camera)o;
                    if (cam == null || !cam.enabled || !cam.gameObject.activeInHierarchy) continue;
                    Vector3 v = cam.WorldToViewportPoint(centre);
                    if (v.z > 0f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f) return true;
                }
                return false;
            }
        }

        // World-space box of the object's mesh (a MeshFilter's mesh), or an empty box at the object's position.
        public Bounds bounds
        {
            get
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                Mesh mesh = filter != null ? filter.sharedMesh : null;
                if (mesh == null) return new Bounds(transform.position, Vector3.zero);
                return Mesh.TransformBounds(mesh.bounds, transform);
            }
        }
    }
}
