// Stand-in for the A* Pathfinding Project's Guid (Pathfinding.Util): a new unique id and its text.
namespace Pathfinding.Util
{
    public struct Guid
    {
        private System.Guid m_value;

        public static Guid NewGuid()
        {
            return new Guid { m_value = System.Guid.NewGuid() };
        }

        public override string ToString()
        {
            return m_value.ToString("N");
        }
    }
}
