// Stand-in for the Behave runtime's Tree (Behave.Runtime): only the members the game calls.
// A tree's design (its nodes and its frequency) is an asset this repository does not hold, like a
// scene. So a Tree built for a name has no nodes of its own: it holds its name, a frequency of
// DefaultFrequency ticks a second and its agent. Tick hands the tick to the agent:
// agent.Tick(this, init), init being true on the first tick after the tree is built or Reset, and
// returns the agent's result. Reset hands the reset to the agent (agent.Reset(this)).
namespace Behave.Runtime
{
    public class Tree
    {
        private const float DefaultFrequency = 4f;

        private readonly string m_name;
        private readonly IAgent m_agent;
        private bool m_init = true;

        public Tree(string name, IAgent agent)
        {
            m_name = name;
            m_agent = agent;
        }

        public string Name
        {
            get { return m_name; }
        }

        public float Frequency
        {
            get { return DefaultFrequency; }
        }

        public BehaveResult Tick()
        {
            bool init = m_init;
            m_init = false;
            return m_agent.Tick(this, init);
        }

        public void Reset()
        {
            m_init = true;
            m_agent.Reset(this);
        }
    }
}
