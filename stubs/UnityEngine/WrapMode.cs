// Stand-in for the Unity engine's WrapMode (UnityEngine): the members the game calls, with Unity's values.
namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8,
    }
}
