// Stand-in for the Unity player's device and media update (not a Unity API): the GUI/input/animation/audio/physics
// part of the engine loop. At the start of each frame the input edges of the last frame end and pending key presses
// begin, a fresh GUI event is made for OnGUI, the physics step sends its trigger messages, and playing animations and
// audio advance by the frame's time. The reset also disconnects the pads.
namespace UnityEngine
{
    public static partial class EngineLoop
    {
        static partial void ResetDevices()
        {
            Input.Reset();
            CriticalInput.NativeMethods.Reset();
            GUI.Reset();
            Event.BeginFrame();
            Physics.Reset();
            Screen.showCursor = true;
            Gizmos.color = Color.white;
            Gizmos.matrix = Matrix4x4.identity;
            RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
        }

        static partial void DevicesFrame()
        {
            Input.BeginFrame();
            GUI.BeginFrame();
            Event.BeginFrame();
            Physics.SendTriggers();
            foreach (Object o in Object.FindObjectsOfType(typeof(Animation)))
            {
                Animation a = (Animation)o;
                if (a.enabled) a.Advance(Time.deltaTime);
            }
            foreach (Object o in Object.FindObjectsOfType(typeof(AudioSource)))
            {
                AudioSource s = (AudioSource)o;
                if (s.enabled) s.Advance(Time.FrameSeconds);
            }
        }
    }
}
