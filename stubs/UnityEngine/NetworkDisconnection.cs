// Stand-in for the Unity engine's NetworkDisconnection (UnityEngine): why a connection ended.
namespace UnityEngine
{
    public enum NetworkDisconnection
    {
        Disconnected = 21
    }
}
