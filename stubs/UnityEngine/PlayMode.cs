// Stand-in for the Unity engine's PlayMode (UnityEngine), with Unity's values.
namespace UnityEngine
{
    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4,
    }
}
