// Stand-in for the project's native gamepad plugin CriticalInput (NativeMethods, CriticalInput_Axis): only the members
// the game calls. It is a device: no pad is connected unless a caller connects one. Stand-in only: ConnectPad, SetButton
// and SetAxis let a caller plug a pad into a slot (slots count from 0), press or release its buttons and move its axes
// between frames, so the game reads them from the next frame; a connected pad reports every axis, an unplugged one
// nothing. The engine loop's reset unplugs every pad.
using System.Collections.Generic;

namespace CriticalInput
{
    /// <summary>The pad's analogue axes: left and right stick (X right, Y down) and the two triggers.</summary>
    public enum CriticalInput_Axis
    {
        Axis_LX,
        Axis_LY,
        Axis_RX,
        Axis_RY,
        Axis_LT,
        Axis_RT
    }

    public static class NativeMethods
    {
        private static readonly HashSet<uint> s_connected = new HashSet<uint>();
        private static readonly HashSet<(uint, uint)> s_pressed = new HashSet<(uint, uint)>();
        private static readonly Dictionary<(uint, CriticalInput_Axis), float> s_axes = new Dictionary<(uint, CriticalInput_Axis), float>();

        /// <summary>Reads the pads' state for this frame; the stand-in's state is set between frames, so it is read as it is.</summary>
        public static void CriticalInput_Update()
        {
        }

        public static bool CriticalInput_IsConnected(uint joy)
        {
            return s_connected.Contains(joy);
        }

        public static bool CriticalInput_IsButtonPressed(uint joy, uint button)
        {
            return s_connected.Contains(joy) && s_pressed.Contains((joy, button));
        }

        public static bool CriticalInput_HasAxis(uint joy, CriticalInput_Axis axis)
        {
            return s_connected.Contains(joy);
        }

        public static float CriticalInput_GetAxisPosition(uint joy, CriticalInput_Axis axis)
        {
            float position;
            return s_connected.Contains(joy) && s_axes.TryGetValue((joy, axis), out position) ? position : 0f;
        }

        /// <summary>Stand-in only: plugs a pad into a slot (true) or pulls it out (false).</summary>
        public static void ConnectPad(uint joy, bool connected)
        {
            if (connected) s_connected.Add(joy); else s_connected.Remove(joy);
        }

        /// <summary>Stand-in only: presses (true) or releases (false) a pad's button.</summary>
        public static void SetButton(uint joy, uint button, bool pressed)
        {
            if (pressed) s_pressed.Add((joy, button)); else s_pressed.Remove((joy, button));
        }

        /// <summary>Stand-in only: moves a pad's axis to a position (-1..1, 0 at rest).</summary>
        public static void SetAxis(uint joy, CriticalInput_Axis axis, float position)
        {
            s_axes[(joy, axis)] = position;
        }

        internal static void Reset()
        {
            s_connected.Clear();
            s_pressed.Clear();
            s_axes.Clear();
        }
    }
}
