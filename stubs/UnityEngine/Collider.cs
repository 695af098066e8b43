// Stand-in for the Unity engine's Collider (UnityEngine): only the members the game calls.
// Each kind of collider describes its shape in world space (from its Transform's position, rotation and scale) as a
// capsule (a segment with a radius; a sphere is a capsule of no length) or an oriented box; Physics tests those shapes.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        // The world-space shape; false when the collider has none (e.g. a MeshCollider without a mesh).
        internal virtual bool GetShape(out PhysicsShape shape)
        {
            shape = default(PhysicsShape);
            return false;
        }

        // The world-space box around the shape.
        public Bounds bounds
        {
            get
            {
                PhysicsShape shape;
                if (!GetShape(out shape)) return new Bounds(transform.position, Vector3.zero);
                return shape.Bounds();
            }
        }

        // The point of the bounds closest to position (position itself when inside).
        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Bounds b = bounds;
            Vector3 min = b.min, max = b.max;
            return new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
        }

        internal static float MaxAbs(Vector3 v)
        {
            return Mathf.Max(Mathf.Abs(v.x), Mathf.Max(Mathf.Abs(v.y), Mathf.Abs(v.z)));
        }
    }
}
