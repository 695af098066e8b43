// Stand-in for the Unity engine's NetworkMessageInfo (UnityEngine): who sent a network message, when, through which view.
namespace UnityEngine
{
    public struct NetworkMessageInfo
    {
        private double m_timestamp;
        private NetworkPlayer m_sender;
        private NetworkView m_networkView;

        internal NetworkMessageInfo(double p_timestamp, NetworkPlayer p_sender, NetworkView p_networkView)
        {
            m_timestamp = p_timestamp;
            m_sender = p_sender;
            m_networkView = p_networkView;
        }

        public double timestamp { get { return m_timestamp; } }
        public NetworkPlayer sender { get { return m_sender; } }
        public NetworkView networkView { get { return m_networkView; } }
    }
}
