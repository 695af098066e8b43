// Stand-in for the Unity engine's TextureFormat (UnityEngine): the members the game calls, with Unity's values.
namespace UnityEngine
{
    public enum TextureFormat
    {
        ARGB32 = 5,
    }
}
