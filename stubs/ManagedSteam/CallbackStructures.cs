// Stand-in for the ManagedSteam Steamworks wrapper's callback data (ManagedSteam.CallbackStructures): only the members
// the game calls. Steam.Update() raises the events that carry them.
using ManagedSteam.SteamTypes;

namespace ManagedSteam.CallbackStructures
{
    /// <summary>Result of Matchmaking.CreateLobby.</summary>
    public struct LobbyCreated
    {
        public Result Result;
        public SteamID SteamIDLobby;
    }

    /// <summary>Lobby data changed or was requested; SteamIDMember equals SteamIDLobby for the lobby's own data.</summary>
    public struct LobbyDataUpdate
    {
        public SteamID SteamIDLobby;
        public SteamID SteamIDMember;
    }

    /// <summary>The user accepted a friend's lobby invitation in the Steam overlay.</summary>
    public struct GameLobbyJoinRequested
    {
        public SteamID LobbyID;
    }

    /// <summary>The user answered a microtransaction's authorization dialog.</summary>
    public struct MicroTxnAuthorizationResponse
    {
        public bool Authorized;
        public OrderID OrderID;
    }
}
