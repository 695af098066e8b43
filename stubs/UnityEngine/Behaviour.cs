// Stand-in for the Unity engine's Behaviour (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        // For a MonoBehaviour in the running scene, a change sends OnEnable/OnDisable.
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                {
                    return;
                }
                m_enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null)
                {
                    EngineLoop.RefreshBehaviour(mb);
                }
            }
        }
    }
}
