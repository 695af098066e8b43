// Stand-in for the A* Pathfinding Project's GraphUpdateUtilities (Pathfinding): IsPathPossible answers
// whether a walk leads from one node to the other: both walkable and in the same connected area of the
// last scan.
namespace Pathfinding
{
    public static class GraphUpdateUtilities
    {
        public static bool IsPathPossible(Node n1, Node n2)
        {
            return n1 != null && n2 != null && n1.walkable && n2.walkable && n1.m_area == n2.m_area;
        }
    }
}
