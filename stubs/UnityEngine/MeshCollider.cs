// Stand-in for the Unity engine's MeshCollider (UnityEngine): only the members the game calls.
// Meshes are not tested triangle by triangle: the collider is treated as the box around its mesh (its sharedMesh, or
// else the object's MeshFilter mesh, as Unity picks when the component is added).
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
        public bool convex;
        public Mesh sharedMesh;

        internal override bool GetShape(out PhysicsShape shape)
        {
            Mesh mesh = sharedMesh;
            if (mesh == null)
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                if (filter != null) mesh = filter.sharedMesh;
            }
            if (mesh == null || mesh.vertices.Length == 0)
            {
                shape = default(PhysicsShape);
                return false;
            }
            Bounds b = mesh.bounds;
            shape = PhysicsShape.Box(transform, b.center, b.size);
            return true;
        }
    }
}
