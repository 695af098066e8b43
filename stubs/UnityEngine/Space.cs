// Stand-in for the Unity engine's Space enum (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }
}
