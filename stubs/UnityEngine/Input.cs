// Stand-in for the Unity engine's Input (UnityEngine): only the members the game calls.
// No device is connected, so every query answers "nothing". Stand-in only: Input.SetKey lets a test press and release
// keys (mouse buttons are KeyCode.Mouse0..Mouse6): a press shows as GetKeyDown for exactly the next frame the engine
// loop runs and as GetKey while held; a release shows as GetKeyUp for the next frame. Input.SetMousePosition moves the
// mouse (screen pixels, origin bottom left), which stays there until moved again.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_pendingDown = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_pendingUp = new HashSet<KeyCode>();
        private static Vector3 s_mousePosition;

        public static Vector3 mousePosition
        {
            get { return s_mousePosition; }
        }

        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        // No input manager axes or buttons exist without a device.
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }

        /// <summary>Stand-in only (not Unity API): presses (true) or releases (false) a key for the frames that follow.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed)
            {
                s_pendingUp.Remove(key);
                if (!s_held.Contains(key)) s_pendingDown.Add(key);
            }
            else
            {
                s_pendingDown.Remove(key);
                if (s_held.Contains(key)) s_pendingUp.Add(key);
            }
        }

        /// <summary>Stand-in only (not Unity API): moves the mouse to that screen point (z is ignored).</summary>
        public static void SetMousePosition(Vector3 position)
        {
            s_mousePosition = new Vector3(position.x, position.y, 0f);
        }

        // Called by the engine loop at the start of each frame: last frame's edges end, pending presses start.
        internal static void BeginFrame()
        {
            s_down.Clear();
            s_up.Clear();
            foreach (KeyCode k in s_pendingDown) { s_held.Add(k); s_down.Add(k); }
            foreach (KeyCode k in s_pendingUp) { s_held.Remove(k); s_up.Add(k); }
            s_pendingDown.Clear();
            s_pendingUp.Clear();
        }

        internal static void Reset()
        {
            s_held.Clear(); s_down.Clear(); s_up.Clear(); s_pendingDown.Clear(); s_pendingUp.Clear();
            s_mousePosition = Vector3.zero;
        }
    }
}
