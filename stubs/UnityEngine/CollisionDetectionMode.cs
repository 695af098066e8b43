// Stand-in for the Unity engine's CollisionDetectionMode (UnityEngine).
namespace UnityEngine
{
    public enum CollisionDetectionMode
    {
        Discrete = 0,
        Continuous = 1,
        ContinuousDynamic = 2,
    }
}
