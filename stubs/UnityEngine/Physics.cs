// Stand-in for the Unity engine's Physics (UnityEngine): only the members the game calls.
// Queries test the real shapes (see PhysicsShape) of the scene's colliders that are enabled, on active objects and
// on a layer in the mask; triggers are hit, as with Unity's default "raycasts hit triggers". Nothing is simulated but
// the trigger messages (SendTriggers, called once a frame by the engine loop) and a character controller's move
// stopping at another's (SweepCharacter).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = -1;

        private static readonly HashSet<long> s_ignored = new HashSet<long>();
        private static Dictionary<long, Collider[]> s_touching = new Dictionary<long, Collider[]>();

        private struct Candidate
        {
            public Collider Collider;
            public PhysicsShape Shape;
        }

        private static List<Candidate> Colliders(int layerMask)
        {
            List<Candidate> list = new List<Candidate>();
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
            {
                Collider c = o as Collider;
                if (c == null || !c.enabled) continue;
                GameObject go = c.gameObject;
                if (go == null || !go.activeInHierarchy) continue;
                if ((layerMask & (1 << go.layer)) == 0) continue;
                PhysicsShape shape;
                if (!c.GetShape(out shape)) continue;
                list.Add(new Candidate { Collider = c, Shape = shape });
            }
            return list;
        }

        // Every hit of a capsule (a0-a1, radius) swept along direction, nearest first.
        private static List<RaycastHit> SweepAll(Vector3 a0, Vector3 a1, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            if (direction.sqrMagnitude <= 0f) return hits;
            Vector3 dir = direction.normalized;
            foreach (Candidate c in Colliders(layerMask))
            {
                float d; Vector3 p, n;
                if (c.Shape.Sweep(a0, a1, radius, dir, maxDistance, out d, out p, out n))
                {
                    RaycastHit hit = new RaycastHit();
                    hit.point = p; hit.normal = n; hit.distance = d; hit.collider = c.Collider;
                    hits.Add(hit);
                }
            }
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits;
        }

        private static bool SweepFirst(Vector3 a0, Vector3 a1, float radius, Vector3 direction, float maxDistance, int layerMask, out RaycastHit hitInfo)
        {
            List<RaycastHit> hits = SweepAll(a0, a1, radius, direction, maxDistance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        // What a character controller's capsule, moved along the unit direction, runs into first: another character
        // controller (an actor's body) not ignored with it, that the move goes into.
        internal static bool SweepCharacter(CharacterController cc, PhysicsShape shape, Vector3 direction, float maxDistance, out RaycastHit hitInfo)
        {
            foreach (RaycastHit hit in SweepAll(shape.P0, shape.P1, shape.Radius, direction, maxDistance, AllLayers))
            {
                if (hit.collider is CharacterController && hit.collider != cc && !s_ignored.Contains(Key(cc, hit.collider)) && Vector3.Dot(hit.normal, direction) < 0f)
                {
                    hitInfo = hit;
                    return true;
                }
            }
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return SweepFirst(origin, origin, 0f, direction, distance, layerMask, out hit);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return SweepFirst(origin, origin, 0f, direction, distance, layerMask, out hitInfo);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return SweepAll(origin, origin, 0f, direction, distance, layerMask).ToArray();
        }

        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return SweepFirst(origin, origin, radius, direction, distance, layerMask, out hitInfo);
        }

        public static bool SphereCast(Ray ray, float radius, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return SweepFirst(ray.origin, ray.origin, radius, ray.direction, distance, layerMask, out hit);
        }

        public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit hit;
            return SweepFirst(point1, point2, radius, direction, distance, layerMask, out hit);
        }

        public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layermask = DefaultRaycastLayers)
        {
            foreach (Candidate c in Colliders(layermask))
                if (c.Shape.Overlaps(start, end, radius)) return true;
            return false;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            List<Collider> found = new List<Collider>();
            foreach (Candidate c in Colliders(layerMask))
                if (c.Shape.Overlaps(position, position, radius)) found.Add(c.Collider);
            return found.ToArray();
        }

        // Kept for the pair: an ignored pair sends no trigger messages.
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
        {
            long key = Key(collider1, collider2);
            if (ignore) s_ignored.Add(key); else s_ignored.Remove(key);
        }

        private static long Key(Collider collider1, Collider collider2)
        {
            int a = collider1.GetInstanceID(), b = collider2.GetInstanceID();
            return a < b ? ((long)a << 32) ^ (uint)b : ((long)b << 32) ^ (uint)a;
        }

        // The body a collider moves with: a Rigidbody on its object or above it, else itself if a CharacterController.
        private static Component Body(Collider c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
            {
                Rigidbody body = t.GetComponent<Rigidbody>();
                if (body != null) return body;
            }
            return c as CharacterController;
        }

        // Unity's trigger messages: OnTriggerEnter(other) when a trigger collider and another collider start to overlap,
        // OnTriggerStay(other) each later frame they still do, OnTriggerExit(other) when they stop; sent to both
        // colliders' objects (and a Rigidbody's object above them), only where at least one of the two moves as a body
        // and they are not parts of the same body. No step while time is stopped.
        internal static void SendTriggers()
        {
            if (Time.timeScale <= 0f) return;
            List<Candidate> all = Colliders(AllLayers);
            Dictionary<long, Collider[]> now = new Dictionary<long, Collider[]>();
            foreach (Candidate t in all)
            {
                if (!t.Collider.isTrigger) continue;
                foreach (Candidate o in all)
                {
                    if (o.Collider == t.Collider) continue;
                    long key = Key(t.Collider, o.Collider);
                    Component tb = Body(t.Collider), ob = Body(o.Collider);
                    if (now.ContainsKey(key) || s_ignored.Contains(key) || (tb == null && ob == null) || tb == ob) continue;
                    if (t.Shape.Bounds().Intersects(o.Shape.Bounds()) && t.Shape.Overlaps(o.Shape)) now[key] = new Collider[] { t.Collider, o.Collider };
                }
            }
            Dictionary<long, Collider[]> before = s_touching;
            s_touching = now;
            foreach (KeyValuePair<long, Collider[]> pair in now) Send(pair.Value, before.ContainsKey(pair.Key) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (KeyValuePair<long, Collider[]> pair in before)
            {
                if (!now.ContainsKey(pair.Key) && pair.Value[0] && pair.Value[1]) Send(pair.Value, "OnTriggerExit");
            }
        }

        private static void Send(Collider[] pair, string message)
        {
            for (int i = 0; i < 2; i++)
            {
                Collider self = pair[i], other = pair[1 - i];
                if (!self) continue;
                EngineLoop.SendMessageTo(self.gameObject, message, new object[] { other });
                Rigidbody body = Body(self) as Rigidbody;
                if (body != null && body.gameObject != self.gameObject) EngineLoop.SendMessageTo(body.gameObject, message, new object[] { other });
            }
        }

        internal static void Reset()
        {
            s_ignored.Clear();
            s_touching.Clear();
        }
    }
}
