// Stand-in for the Unity engine's NetworkPeerType (UnityEngine): what this peer is on the network.
namespace UnityEngine
{
    public enum NetworkPeerType
    {
        Disconnected = 0,
        Server = 1,
        Client = 2,
        Connecting = 3
    }
}
