// Stand-in for the Unity engine's EventType (UnityEngine): the members the game calls, with Unity's values.
namespace UnityEngine
{
    public enum EventType
    {
        Repaint = 7,
        Layout = 8,
        Used = 12,
        repaint = 7,
    }
}
