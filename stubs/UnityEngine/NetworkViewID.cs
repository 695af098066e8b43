// Stand-in for the Unity engine's NetworkViewID (UnityEngine): only the members the game calls.
// One process and no peers: ids are numbered here, by Network.AllocateViewID and by a NetworkView when it is added.
using System;

namespace UnityEngine
{
    public struct NetworkViewID : IEquatable<NetworkViewID>
    {
        internal int m_id;           // 0 = unassigned
        internal bool m_isScene;     // given to a NetworkView when added (a scene view), not by AllocateViewID
        internal int m_levelPrefix;  // the level prefix in force when a scene id was given

        internal NetworkViewID(int p_id, bool p_isScene, int p_levelPrefix)
        {
            m_id = p_id;
            m_isScene = p_isScene;
            m_levelPrefix = p_levelPrefix;
        }

        public static NetworkViewID unassigned { get { return new NetworkViewID(); } }

        public bool Equals(NetworkViewID p_other)
        {
            return m_id == p_other.m_id && m_isScene == p_other.m_isScene && m_levelPrefix == p_other.m_levelPrefix;
        }

        public override bool Equals(object p_other)
        {
            return p_other is NetworkViewID && Equals((NetworkViewID)p_other);
        }

        public override int GetHashCode()
        {
            return (m_id * 397) ^ (m_isScene ? 1 : 0) ^ (m_levelPrefix << 20);
        }

        public static bool operator ==(NetworkViewID a, NetworkViewID b) { return a.Equals(b); }
        public static bool operator !=(NetworkViewID a, NetworkViewID b) { return !a.Equals(b); }

        // Unity's text: scene ids read "SceneID: n Level Prefix: p", allocated ones "AllocatedID: n".
        public override string ToString()
        {
            if (m_isScene)
                return "SceneID: " + m_id + " Level Prefix: " + m_levelPrefix;
            return "AllocatedID: " + m_id;
        }
    }
}
