// Stand-in for the Unity engine's NetworkDisconnection (UnityEngine): why a connection ended.
namespace UnityEngine
{
    public enum NetworkDisconnection
    {
        LostConnection = 20,
        Disconnected = 21
    }
}
