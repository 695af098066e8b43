// Stand-in for the Unity engine's Random (UnityEngine.Random): only the members the game calls.
using System;

namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random s_rng = new System.Random();

        // Uniform in [0, 1], both ends included.
        public static float value
        {
            get { return (float)(s_rng.Next() / (double)(int.MaxValue - 1)); }
        }

        // Floats: min and max both included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // Ints: min included, max excluded; equal bounds give min; with max below min the result
        // lies in (max, min].
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return (int)(min + (long)(s_rng.NextDouble() * ((long)max - min)));
            }
            if (min > max)
            {
                return (int)(min - (long)(s_rng.NextDouble() * ((long)min - max)));
            }
            return min;
        }

        // A point inside the sphere of radius 1, evenly spread over its volume.
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 p;
                do
                {
                    p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                }
                while (p.sqrMagnitude > 1f);
                return p;
            }
        }

        // A point on the surface of the sphere of radius 1.
        public static Vector3 onUnitSphere
        {
            get
            {
                Vector3 p;
                float sqr;
                do
                {
                    p = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    sqr = p.sqrMagnitude;
                }
                while (sqr > 1f || sqr < 1E-06f);
                return p / (float)Math.Sqrt(sqr);
            }
        }

        // A point inside the circle of radius 1, evenly spread over its area.
        public static Vector2 insideUnitCircle
        {
            get
            {
                Vector2 p;
                do
                {
                    p = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
                }
                while (p.sqrMagnitude > 1f);
                return p;
            }
        }
    }
}
