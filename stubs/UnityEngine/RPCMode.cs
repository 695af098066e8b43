// Stand-in for the Unity engine's RPCMode (UnityEngine): who an RPC goes to.
namespace UnityEngine
{
    public enum RPCMode
    {
        Server = 0,
        Others = 1,
        OthersBuffered = 5,
        All = 2,
        AllBuffered = 6
    }
}
