// Stand-in for the Unity engine's CharacterController (UnityEngine): only the members the game calls.
// Its shape is an upright capsule for Physics queries. Move moves the transform by the motion given (nothing blocks it:
// no collision response is simulated) and velocity is the last move's speed.
namespace UnityEngine
{
    public class CharacterController : Collider
    {
        private Vector3 m_velocity;

        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;

        public Vector3 velocity
        {
            get { return m_velocity; }
        }

        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
            m_velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
        }

        internal override bool GetShape(out PhysicsShape shape)
        {
            Vector3 scale = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.z));
            float half = Mathf.Max(height * Mathf.Abs(scale.y) * 0.5f - r, 0f);
            Vector3 c = transform.TransformPoint(center);
            Vector3 up = transform.rotation * Vector3.up;
            shape = PhysicsShape.Capsule(c - up * half, c + up * half, r);
            return true;
        }
    }
}
