// Stand-in for the Unity engine's BoxCollider (UnityEngine): its box (center and size in the object's own space).
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override bool GetShape(out PhysicsShape shape)
        {
            shape = PhysicsShape.Box(transform, center, size);
            return true;
        }
    }
}
