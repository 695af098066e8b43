// Stand-in for the ManagedSteam Steamworks wrapper's value types (ManagedSteam.SteamTypes): only the members the game
// calls. SteamID and AppID wrap the 64-bit Steamworks numbers; Steam itself is not rebuilt.
using System;

namespace ManagedSteam.SteamTypes
{
    public struct SteamID
    {
        /// <summary>The id 0, which names no user and no lobby.</summary>
        public static readonly SteamID Invalid = new SteamID(0ul);

        private readonly ulong m_value;

        public SteamID(ulong value)
        {
            m_value = value;
        }

        public ulong AsUInt64
        {
            get { return m_value; }
        }

        public static bool operator ==(SteamID a, SteamID b)
        {
            return a.m_value == b.m_value;
        }

        public static bool operator !=(SteamID a, SteamID b)
        {
            return a.m_value != b.m_value;
        }

        public override bool Equals(object obj)
        {
            return obj is SteamID && ((SteamID)obj).m_value == m_value;
        }

        public override int GetHashCode()
        {
            return m_value.GetHashCode();
        }
    }

    public struct AppID
    {
        private readonly ulong m_value;

        public AppID(ulong value)
        {
            m_value = value;
        }

        public ulong AsUInt64
        {
            get { return m_value; }
        }
    }

    /// <summary>The id of a Steam microtransaction order.</summary>
    public struct OrderID
    {
        private readonly ulong m_value;

        public OrderID(ulong value)
        {
            m_value = value;
        }

        public ulong AsUInt64
        {
            get { return m_value; }
        }
    }

    public enum LobbyType
    {
        FriendsOnly = 1
    }

    /// <summary>Steamworks' result codes (EResult); only the ones the game names.</summary>
    public enum Result
    {
        OK = 1
    }
}
