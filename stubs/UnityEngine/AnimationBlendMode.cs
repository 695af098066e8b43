// Stand-in for the Unity engine's AnimationBlendMode (UnityEngine), with Unity's values.
namespace UnityEngine
{
    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1,
    }
}
