/*
 * Wraps one native joystick, numbered from 1, as a game input. Its buttons and axes are filled
 * lazily by FillAll on first request. Default mappings bind game actions to buttons by their
 * position in the filled list. Connection state is queried from the native layer using the
 * joystick number minus one.
 */
using System.Collections.Generic;
using CriticalInput;

internal partial class CNativeJoystickInput : CUnityInput
{
    private List<IInputButton> m_allNativeButtons;
    private IDictionary<CriticalInput_Axis, CTuple<IInputAxis, IInputAxis> > m_allAxis;
    private IInputButton m_leftTriggerBtn;
    private IInputButton m_rightTriggerBtn;
    private int m_joyNumber;

    public CNativeJoystickInput(int joyNumber)
    {
        m_joyNumber = joyNumber;
    }

    public override bool isMouseKeyboard()
    {
        return false;
    }

    public override IList<IInputButton> GetMyButtons()
    {
        if (m_allNativeButtons == null)
        {
            FillAll();
        }

        // Returns a copy, so callers cannot change the cached button list.
        return new List<IInputButton>(m_allNativeButtons);
    }

    public override IList<IInputAxis> GetMyAxis()
    {
        if (m_allAxis == null)
        {
            FillAll();
        }

        var ret = new List<IInputAxis>();

        // Each axis entry contributes two axes, First followed by Second.
        foreach (var tuple in m_allAxis.Values)
        {
            ret.Add(tuple.First);
            ret.Add(tuple.Second);
        }

        return ret;
    }

    /// <summary>
    /// The default mapping methods read the button list and axis dictionary directly, without
    /// calling FillAll. GetMyButtons or GetMyAxis must therefore have been called first, or they
    /// throw on null.
    /// </summary>
    public override void SetDefaultMappings()
    {
        SetGameplayMapping(GetDefaultGameplayMapping());
        SetMenuMapping(GetDefaultMenuMapping());
    }

    public override bool IsConnected
    {
        get
        {
            // Joystick 1 maps to native index 0.
            return NativeMethods.CriticalInput_IsConnected((uint)(m_joyNumber - 1));
        }
    }

    private CInputMapping GetDefaultGameplayMapping()
    {
        var ret = new CInputMapping();
        // The indices 0 to 7 refer to positions in the order that FillAll produces. Changing that
        // order rebinds every action.
        ret.MapTo(EInputButtons.START_BTN, m_allNativeButtons[7]);
        ret.MapTo(EInputButtons.ROLL_BTN, m_allNativeButtons[0]);
        ret.MapTo(EInputButtons.COOLDOWN_SKILL_BTN, m_allNativeButtons[3]);
        ret.MapTo(EInputButtons.SUPER_SKILL_BTN, m_allNativeButtons[1]);
        ret.MapTo(EInputButtons.ACTION_BTN, m_allNativeButtons[5]);
        ret.MapTo(EInputButtons.ATTACK_BTN, m_allNativeButtons[2]);
        var axis_LX = this.m_allAxis[CriticalInput_Axis.Axis_LX].First;
        var axis_LY = this.m_allAxis[CriticalInput_Axis.Axis_LX].Second;
        var axis_RX = this.m_allAxis[CriticalInput_Axis.Axis_LY].First;
        var axis_RY = this.m_allAxis[CriticalInput_Axis.Axis_LY].Second;
        ret.MapTo(EInputButtons.TRIGGER_SKILL, m_rightTriggerBtn);
        // Combines the four axes taken from the two dictionary entries into one composite, mapped
        // to AXIS_1.
        var v = new CUnityCompositeAxis4way(axis_LX, axis_LY, axis_RX, axis_RY);
        ret.MapTo(EInputAxis.AXIS_1, v);
        return ret;
    }

    private CInputMapping GetDefaultMenuMapping()
    {
        var ret = new CInputMapping();
        ret.MapTo(EInputButtons.MENU_OK, m_allNativeButtons[0]);
        ret.MapTo(EInputButtons.MENU_BACK, m_allNativeButtons[1]);
        ret.MapTo(EInputButtons.MENU_ALTERNATE, m_allNativeButtons[2]);
        ret.MapTo(EInputButtons.MENU_ALTERNATE2, m_allNativeButtons[3]);
        ret.MapTo(EInputButtons.MENU_TAB_LEFT, m_allNativeButtons[4]);
        ret.MapTo(EInputButtons.MENU_TAB_RIGHT, m_allNativeButtons[5]);
        // The triggers serve as secondary tab buttons in menus. Gameplay maps only the right
        // trigger.
        ret.MapTo(EInputButtons.MENU_SECONDARY_TAB_LEFT, this.m_leftTriggerBtn);
        ret.MapTo(EInputButtons.MENU_SECONDARY_TAB_RIGHT, this.m_rightTriggerBtn);
        return ret;
    }
}
