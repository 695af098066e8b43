// Stand-in for the A* Pathfinding Project's NNConstraint and NNInfo (Pathfinding): the nearest-node query
// of AstarPath.GetNearest. NNConstraint.Default accepts walkable nodes only; NNInfo holds the node found
// (null when no graph is scanned) and converts to it.
namespace Pathfinding
{
    public class NNConstraint
    {
        internal bool m_walkableOnly;

        public static NNConstraint Default
        {
            get { return new NNConstraint { m_walkableOnly = true }; }
        }

        internal bool Suitable(Node node)
        {
            return !m_walkableOnly || node.walkable;
        }
    }

    public struct NNInfo
    {
        public Node node;

        internal NNInfo(Node node)
        {
            this.node = node;
        }

        public static explicit operator Node(NNInfo info)
        {
            return info.node;
        }
    }
}
