// Stand-in for the Unity engine's NetworkPlayer (UnityEngine): only the members the game calls.
// One process and no peers: the only player there is is this peer's own (index 0, Network.player).
using System;

namespace UnityEngine
{
    public struct NetworkPlayer : IEquatable<NetworkPlayer>
    {
        internal int m_index;

        internal NetworkPlayer(int p_index)
        {
            m_index = p_index;
        }

        // This peer's guid, made once per process; other players have none here.
        public string guid { get { return m_index == Network.player.m_index ? Network.Guid : ""; } }

        public bool Equals(NetworkPlayer p_other) { return m_index == p_other.m_index; }
        public override bool Equals(object p_other) { return p_other is NetworkPlayer && Equals((NetworkPlayer)p_other); }
        public override int GetHashCode() { return m_index; }

        public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.m_index == b.m_index; }
        public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.m_index != b.m_index; }

        // Unity's text: the player's index number.
        public override string ToString() { return m_index.ToString(); }
    }
}
