// Stand-in for the Unity engine's NetworkMessageInfo (UnityEngine): the game only names it in its
// OnSerializeNetworkView handlers, which are never called without peers.
namespace UnityEngine
{
    public struct NetworkMessageInfo
    {
    }
}
