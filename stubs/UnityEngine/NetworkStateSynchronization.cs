// Stand-in for the Unity engine's NetworkStateSynchronization (UnityEngine): how a NetworkView sends its observed state.
namespace UnityEngine
{
    public enum NetworkStateSynchronization
    {
        Off = 0,
        ReliableDeltaCompressed = 1,
        Unreliable = 2
    }
}
