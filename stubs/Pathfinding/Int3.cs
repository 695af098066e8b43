// Stand-in for the A* Pathfinding Project's Int3 (Pathfinding): a node position held in integer
// thousandths of a unit, converted to and from Vector3.
using UnityEngine;

namespace Pathfinding
{
    public struct Int3
    {
        internal const int Precision = 1000;

        public int x;
        public int y;
        public int z;

        internal Int3(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static explicit operator Int3(Vector3 v)
        {
            return new Int3(Mathf.RoundToInt(v.x * Precision), Mathf.RoundToInt(v.y * Precision), Mathf.RoundToInt(v.z * Precision));
        }

        public static explicit operator Vector3(Int3 i)
        {
            return new Vector3(i.x / (float)Precision, i.y / (float)Precision, i.z / (float)Precision);
        }
    }
}
