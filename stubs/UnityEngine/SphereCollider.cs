// Stand-in for the Unity engine's SphereCollider (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        // As in Unity, the radius grows with the largest axis of the object's scale.
        internal override bool GetShape(out PhysicsShape shape)
        {
            Vector3 c = transform.TransformPoint(center);
            shape = PhysicsShape.Capsule(c, c, radius * MaxAbs(transform.lossyScale));
            return true;
        }
    }
}
