// Stand-in for the Unity player's networking update (not a Unity API): the networking part of the engine loop.
namespace UnityEngine
{
    public static partial class EngineLoop
    {
        static partial void ResetNetwork()
        {
            Network.Reset();
        }

        static partial void NetworkFrame()
        {
            Network.Frame();
        }
    }
}
