// Stand-in for the Unity engine's CharacterController (UnityEngine): only the members the game calls.
// Its shape is an upright capsule for Physics queries. Move moves the transform by the motion given; as in Unity,
// actors don't walk through each other: another character controller in the way (not one it already overlaps or is
// told to ignore) stops it and the rest of the motion slides along it. The level's other colliders don't stop it (its
// walls are in the scenes, which are not here). velocity is the last move's speed.
namespace UnityEngine
{
    public class CharacterController : Collider
    {
        private Vector3 m_velocity;

        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public float skinWidth = 0.08f;

        public Vector3 velocity
        {
            get { return m_velocity; }
        }

        public void Move(Vector3 motion)
        {
            Vector3 start = transform.position;
            // Up to three contacts a move: the capsule goes on until it is a skin's width from what it runs into, and
            // the rest of the motion slides along that surface.
            for (int i = 0; i < 3 && motion.sqrMagnitude > 1e-12f; i++)
            {
                PhysicsShape shape;
                RaycastHit hit;
                float length = motion.magnitude;
                Vector3 direction = motion / length;
                if (!GetShape(out shape) || !Physics.SweepCharacter(this, shape, direction, length + skinWidth, out hit))
                {
                    transform.position = transform.position + motion;
                    break;
                }
                float free = Mathf.Max(hit.distance - skinWidth, 0f);
                transform.position = transform.position + direction * free;
                motion = direction * (length - free);
                motion = motion - hit.normal * Vector3.Dot(motion, hit.normal);
            }
            m_velocity = Time.deltaTime > 0f ? (transform.position - start) / Time.deltaTime : Vector3.zero;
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
