// Stand-in helper (not Unity API) for the Unity engine's physics queries: a collider's world-space shape, either a
// capsule (segment P0-P1 with Radius; a sphere when P0 == P1) or an oriented box (Center, unit Axes, HalfExtents),
// with the distance and ray tests Physics needs.
using System;

namespace UnityEngine
{
    internal struct PhysicsShape
    {
        public bool IsBox;
        public Vector3 P0, P1;
        public float Radius;
        public Vector3 Center;
        public Vector3 AxisX, AxisY, AxisZ;
        public Vector3 HalfExtents;

        public static PhysicsShape Capsule(Vector3 p0, Vector3 p1, float radius)
        {
            PhysicsShape s = new PhysicsShape();
            s.P0 = p0; s.P1 = p1; s.Radius = Mathf.Abs(radius);
            return s;
        }

        // A box given in a transform's own space (center, size), carried into world space with its rotation and scale.
        public static PhysicsShape Box(Transform t, Vector3 center, Vector3 size)
        {
            PhysicsShape s = new PhysicsShape();
            s.IsBox = true;
            Vector3 scale = t.lossyScale;
            Quaternion r = t.rotation;
            s.Center = t.TransformPoint(center);
            s.AxisX = r * Vector3.right;
            s.AxisY = r * Vector3.up;
            s.AxisZ = r * Vector3.forward;
            s.HalfExtents = new Vector3(Mathf.Abs(size.x * scale.x), Mathf.Abs(size.y * scale.y), Mathf.Abs(size.z * scale.z)) * 0.5f;
            return s;
        }

        public Bounds Bounds()
        {
            if (!IsBox)
            {
                Vector3 r = new Vector3(Radius, Radius, Radius);
                Vector3 min = Vector3.Min(P0, P1) - r, max = Vector3.Max(P0, P1) + r;
                return new Bounds((min + max) * 0.5f, max - min);
            }
            Vector3 e = new Vector3(
                Mathf.Abs(AxisX.x) * HalfExtents.x + Mathf.Abs(AxisY.x) * HalfExtents.y + Mathf.Abs(AxisZ.x) * HalfExtents.z,
                Mathf.Abs(AxisX.y) * HalfExtents.x + Mathf.Abs(AxisY.y) * HalfExtents.y + Mathf.Abs(AxisZ.y) * HalfExtents.z,
                Mathf.Abs(AxisX.z) * HalfExtents.x + Mathf.Abs(AxisY.z) * HalfExtents.y + Mathf.Abs(AxisZ.z) * HalfExtents.z);
            return new Bounds(Center, e * 2f);
        }

        // The point of the solid shape closest to p (p itself when inside).
        public Vector3 ClosestPoint(Vector3 p)
        {
            if (IsBox)
            {
                Vector3 d = p - Center;
                float x = Mathf.Clamp(Vector3.Dot(d, AxisX), -HalfExtents.x, HalfExtents.x);
                float y = Mathf.Clamp(Vector3.Dot(d, AxisY), -HalfExtents.y, HalfExtents.y);
                float z = Mathf.Clamp(Vector3.Dot(d, AxisZ), -HalfExtents.z, HalfExtents.z);
                return Center + AxisX * x + AxisY * y + AxisZ * z;
            }
            Vector3 onAxis = ClosestOnSegment(P0, P1, p);
            Vector3 off = p - onAxis;
            float len = off.magnitude;
            return len <= Radius ? p : onAxis + off * (Radius / len);
        }

        public static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
        {
            Vector3 ab = b - a;
            float lenSq = Vector3.Dot(ab, ab);
            if (lenSq <= 0f) return a;
            float t = Mathf.Clamp01(Vector3.Dot(p - a, ab) / lenSq);
            return a + ab * t;
        }

        // Closest points between the query segment a0-a1 and this shape's core (its segment, or the solid box), found
        // by alternating projection between the two convex sets; returns the distance between the cores.
        private float CoreDistance(Vector3 a0, Vector3 a1, out Vector3 onQuery, out Vector3 onShape)
        {
            onQuery = (a0 + a1) * 0.5f;
            onShape = IsBox ? ClosestPoint(onQuery) : ClosestOnSegment(P0, P1, onQuery);
            for (int i = 0; i < 32; i++)
            {
                Vector3 q = ClosestOnSegment(a0, a1, onShape);
                Vector3 s = IsBox ? ClosestPoint(q) : ClosestOnSegment(P0, P1, q);
                bool settled = (q - onQuery).sqrMagnitude < 1e-12f && (s - onShape).sqrMagnitude < 1e-12f;
                onQuery = q;
                onShape = s;
                if (settled) break;
            }
            return (onQuery - onShape).magnitude;
        }

        // Gap between a capsule (a0-a1, radius) and this shape; zero or less when they touch or overlap.
        public float Gap(Vector3 a0, Vector3 a1, float radius, out Vector3 onQuery, out Vector3 onShape)
        {
            float d = CoreDistance(a0, a1, out onQuery, out onShape);
            return d - radius - (IsBox ? 0f : Radius);
        }

        public bool Overlaps(Vector3 a0, Vector3 a1, float radius)
        {
            Vector3 q, s;
            return Gap(a0, a1, radius, out q, out s) <= 0f;
        }

        // Whether this shape and another touch or overlap. Two boxes: alternating projection between the two solids
        // closes on a common point when they meet, and settles on a gap when they don't.
        public bool Overlaps(PhysicsShape other)
        {
            if (!other.IsBox) return Overlaps(other.P0, other.P1, other.Radius);
            if (!IsBox) return other.Overlaps(P0, P1, Radius);
            Vector3 p = other.Center;
            for (int i = 0; i < 64; i++)
            {
                Vector3 q = ClosestPoint(p);
                Vector3 r = other.ClosestPoint(q);
                if ((r - q).sqrMagnitude < 1e-10f) return true;
                if ((r - p).sqrMagnitude < 1e-12f) return false;
                p = r;
            }
            return false;
        }

        // Sweeps a capsule (a0-a1, radius; a sphere or a point when a0 == a1) from its place along the unit direction,
        // up to maxDistance. As in Unity, a shape the query already touches at the start is not hit.
        public bool Sweep(Vector3 a0, Vector3 a1, float radius, Vector3 direction, float maxDistance, out float distance, out Vector3 point, out Vector3 normal)
        {
            distance = 0f; point = Vector3.zero; normal = Vector3.zero;
            if (!IsBox && radius == 0f && a0 == a1) return RayCapsule(a0, direction, maxDistance, out distance, out point, out normal);
            if (IsBox && radius == 0f && a0 == a1) return RayBox(a0, direction, maxDistance, out distance, out point, out normal);

            Vector3 q, s;
            float gap = Gap(a0, a1, radius, out q, out s);
            if (gap <= 0f) return false;
            // Conservative advancement: the gap shrinks no faster than the query moves, so stepping by it never
            // passes through the shape.
            float t = 0f;
            for (int i = 0; i < 1000; i++)
            {
                if (gap < 1e-5f)
                {
                    distance = t;
                    Vector3 n = q - s;
                    normal = n.sqrMagnitude > 0f ? n.normalized : -direction;
                    point = IsBox ? s : s + normal * Radius;
                    return true;
                }
                t += gap;
                if (t > maxDistance) return false;
                Vector3 move = direction * t;
                gap = Gap(a0 + move, a1 + move, radius, out q, out s);
            }
            return false;
        }

        // Ray against the box by its slabs; a ray starting inside does not hit.
        private bool RayBox(Vector3 origin, Vector3 dir, float maxDistance, out float distance, out Vector3 point, out Vector3 normal)
        {
            distance = 0f; point = Vector3.zero; normal = Vector3.zero;
            Vector3 d = origin - Center;
            Vector3[] axes = { AxisX, AxisY, AxisZ };
            float[] half = { HalfExtents.x, HalfExtents.y, HalfExtents.z };
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            Vector3 enterNormal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float o = Vector3.Dot(d, axes[i]);
                float v = Vector3.Dot(dir, axes[i]);
                if (Math.Abs(v) < 1e-9f)
                {
                    if (o < -half[i] || o > half[i]) return false;
                    continue;
                }
                float t1 = (-half[i] - o) / v, t2 = (half[i] - o) / v;
                Vector3 n1 = -axes[i];
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; n1 = axes[i]; }
                if (t1 > tMin) { tMin = t1; enterNormal = n1; }
                if (t2 < tMax) tMax = t2;
                if (tMin > tMax) return false;
            }
            if (tMin < 0f || tMin > maxDistance) return false;
            distance = tMin;
            point = origin + dir * tMin;
            normal = enterNormal;
            return true;
        }

        // Ray against the capsule: the nearest entry into its cylinder or its two end spheres; a ray starting inside
        // does not hit.
        private bool RayCapsule(Vector3 origin, Vector3 dir, float maxDistance, out float distance, out Vector3 point, out Vector3 normal)
        {
            distance = 0f; point = Vector3.zero; normal = Vector3.zero;
            if ((ClosestOnSegment(P0, P1, origin) - origin).sqrMagnitude <= Radius * Radius) return false;
            float best = float.PositiveInfinity;
            RaySphere(origin, dir, P0, ref best);
            RaySphere(origin, dir, P1, ref best);
            Vector3 axis = P1 - P0;
            float len = axis.magnitude;
            if (len > 0f)
            {
                Vector3 u = axis / len;
                Vector3 w = origin - P0;
                Vector3 dp = dir - u * Vector3.Dot(dir, u);
                Vector3 wp = w - u * Vector3.Dot(w, u);
                float a = Vector3.Dot(dp, dp), b = 2f * Vector3.Dot(dp, wp), c = Vector3.Dot(wp, wp) - Radius * Radius;
                float disc = b * b - 4f * a * c;
                if (a > 1e-12f && disc >= 0f)
                {
                    float t = (-b - (float)Math.Sqrt(disc)) / (2f * a);
                    float along = Vector3.Dot(w + dir * t, u);
                    if (t >= 0f && along >= 0f && along <= len && t < best) best = t;
                }
            }
            if (best > maxDistance) return false;
            distance = best;
            point = origin + dir * best;
            normal = (point - ClosestOnSegment(P0, P1, point)).normalized;
            return true;
        }

        private void RaySphere(Vector3 origin, Vector3 dir, Vector3 c, ref float best)
        {
            Vector3 m = origin - c;
            float b = Vector3.Dot(m, dir);
            float cc = Vector3.Dot(m, m) - Radius * Radius;
            float disc = b * b - cc;
            if (disc < 0f) return;
            float t = -b - (float)Math.Sqrt(disc);
            if (t >= 0f && t < best) best = t;
        }
    }
}
