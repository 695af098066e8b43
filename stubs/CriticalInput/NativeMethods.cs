// Stand-in for the project's native gamepad plugin CriticalInput (NativeMethods, CriticalInput_Axis): only the members
// the game calls. It is a device: no pad is connected, so no button is pressed and no axis is reported.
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
        /// <summary>Reads the pads' state for this frame; with no pad there is nothing to read.</summary>
        public static void CriticalInput_Update()
        {
        }

        public static bool CriticalInput_IsConnected(uint joy)
        {
            return false;
        }

        public static bool CriticalInput_IsButtonPressed(uint joy, uint button)
        {
            return false;
        }

        public static bool CriticalInput_HasAxis(uint joy, CriticalInput_Axis axis)
        {
            return false;
        }

        public static float CriticalInput_GetAxisPosition(uint joy, CriticalInput_Axis axis)
        {
            return 0f;
        }
    }
}
