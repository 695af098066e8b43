// Stand-in for the Unity engine's Ping (UnityEngine): the game only names the type; no ping is sent.
namespace UnityEngine
{
    public sealed class Ping
    {
    }
}
