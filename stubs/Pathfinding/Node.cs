// Stand-in for the A* Pathfinding Project's Node (Pathfinding): one node of the scanned grid (see
// AstarPath.cs): its position, whether it is walkable and, for the stand-in's own search, its grid cell
// and the connected area it belongs to.
namespace Pathfinding
{
    public class Node
    {
        public Int3 position;
        public bool walkable;

        internal int m_x;
        internal int m_z;
        internal int m_area;
    }
}
