using System.Collections.Generic;
using CriticalInput;

internal partial class CNativeJoystickInput
{
    // The pad's buttons in the native numbering: 0 A, 1 B, 2 X, 3 Y, 4 LB, 5 RB, 6 Back, 7 Start, 8 LS, 9 RS.
    private const uint K_NUM_BUTTONS = 10;

    /// <summary>
    /// Builds every native button and, for every native axis, its positive and negative half (First, Second), all read
    /// from native slot m_joyNumber - 1. The triggers also serve as buttons.
    /// </summary>
    private void FillAll()
    {
        uint joy = (uint)(m_joyNumber - 1);

        m_allNativeButtons = new List<IInputButton>();
        for (uint button = 0; button < K_NUM_BUTTONS; button++)
        {
            m_allNativeButtons.Add(new CNativeInputButton(joy, button, true));
        }

        m_allAxis = new Dictionary<CriticalInput_Axis, CTuple<IInputAxis, IInputAxis> >();
        foreach (CriticalInput_Axis axis in System.Enum.GetValues(typeof(CriticalInput_Axis)))
        {
            m_allAxis.Add(axis, CTuple.New<IInputAxis, IInputAxis>(
                new CNativeAxis(joy, axis, EAxisDirections.AXIS_POSITIVE),
                new CNativeAxis(joy, axis, EAxisDirections.AXIS_NEGATIVE)));
        }

        m_leftTriggerBtn = m_allAxis[CriticalInput_Axis.Axis_LT].First.AsButton();
        m_rightTriggerBtn = m_allAxis[CriticalInput_Axis.Axis_RT].First.AsButton();
    }
}
