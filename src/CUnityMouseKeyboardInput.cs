/*
 * Represents the mouse and keyboard as one input device with a button for each Unity KeyCode
 * except the Command and Windows keys and any joystick code. The buttons are built once in the
 * constructor and later looked up by KeyCode when the default gameplay and menu mappings are
 * assembled, so those mappings share the same button objects. The device reports no axes; movement
 * comes from four keys combined into a composite axis.
 */
using UnityEngine;
using System.Collections.Generic;

internal class CUnityMouseKeyboardInput : CUnityInput
{
    //sorted by key code
    private IDictionary<KeyCode, IInputButton> m_contextButtons = null;

    /// <summary>
    /// Filling in the constructor guarantees the dictionary exists before Init calls
    /// SetDefaultMappings, which indexes it directly.
    /// </summary>
    public CUnityMouseKeyboardInput()
    {
        FillAllMyButtons();
    }

    #region CUnityInput Interface

    public override bool isMouseKeyboard()
    {
        return true;
    }

    public override IList<IInputButton> GetMyButtons()
    {
        if (m_contextButtons == null)
        {
            FillAllMyButtons();
        }

        // Returns a new list each call, in ascending KeyCode order, so callers cannot change the
        // stored set.
        return new List<IInputButton>(m_contextButtons.Values);
    }

    public override IList<IInputAxis> GetMyAxis()
    {
        // No analog axes here; IsConnected in the base class returns early for this device.
        return new List<IInputAxis>();
    }

    public override void SetDefaultMappings()
    {
        SetGameplayMapping(GetDefaultGameplayMapping());
        SetMenuMapping(GetDefaultMenuMapping());
    }
    #endregion

    //all accepted keycodes
    private void FillAllMyButtons()
    {
        m_contextButtons = new SortedDictionary<KeyCode, IInputButton>();

        //loading all key codes
        foreach (KeyCode keyCode in System.Enum.GetValues(typeof(KeyCode)))
        {
            //not using this ones
            if (keyCode == KeyCode.LeftCommand ||
                keyCode == KeyCode.RightCommand ||
                keyCode == KeyCode.LeftWindows ||
                keyCode == KeyCode.RightWindows)
            {
                continue;
            }

            //keycode has joy in it, it's out of our range
            if (keyCode.ToString().ToLower().Contains("joy"))
            {
                continue;
            }

            IInputButton btn = new CUnityKeyCodeButton(keyCode);
            m_contextButtons.Add(keyCode, btn);
        }
    }

    /// <summary>
    /// An indexed lookup throws if a key was filtered out, so every key used below must be one
    /// FillAllMyButtons keeps.
    /// </summary>
    private CInputMapping GetDefaultGameplayMapping()
    {
        CInputMapping newMapping = new CInputMapping();

        //start button
        newMapping.MapTo(EInputButtons.START_BTN, m_contextButtons[KeyCode.Escape]);

        newMapping.MapTo(EInputButtons.OPEN_INGAME_CHAT, m_contextButtons[KeyCode.Y]);

        newMapping.MapTo(EInputButtons.ROLL_BTN, m_contextButtons[KeyCode.Space]);

        newMapping.MapTo(EInputButtons.COOLDOWN_SKILL_BTN, m_contextButtons[KeyCode.Q]);

        newMapping.MapTo(EInputButtons.SUPER_SKILL_BTN, m_contextButtons[KeyCode.E]);

        newMapping.MapTo(EInputButtons.ACTION_BTN, m_contextButtons[KeyCode.F]);

        newMapping.MapTo(EInputButtons.ATTACK_BTN, m_contextButtons[KeyCode.Mouse0]);

        newMapping.MapTo(EInputButtons.TRIGGER_SKILL, m_contextButtons[KeyCode.Mouse1]);

        CButtonToAxis axis_right = new CButtonToAxis(m_contextButtons[KeyCode.D]);
        CButtonToAxis axis_left = new CButtonToAxis(m_contextButtons[KeyCode.A]);
        CButtonToAxis axis_down = new CButtonToAxis(m_contextButtons[KeyCode.S]);
        CButtonToAxis axis_up = new CButtonToAxis(m_contextButtons[KeyCode.W]);

        // The four key buttons go in right, left, down, up order; none of them is bound as a
        // button above, so this MapTo has no existing basic button of this mapping to clear.
        newMapping.MapTo(EInputAxis.AXIS_1, new CUnityCompositeAxis4way(axis_right, axis_left, axis_down, axis_up));

        return newMapping;
    }

    private CInputMapping GetDefaultMenuMapping()
    {
        CInputMapping newMapping = new CInputMapping();

        // Escape, Space, F, Q and E are also bound in the gameplay mapping under other logical
        // buttons; the two mappings are separate objects, so neither MapTo unbinds the other's
        // entries.
        newMapping.MapTo(EInputButtons.MENU_OK, m_contextButtons[KeyCode.Return]);

        newMapping.MapTo(EInputButtons.MENU_BACK, m_contextButtons[KeyCode.Escape]);

        newMapping.MapTo(EInputButtons.MENU_ALTERNATE, m_contextButtons[KeyCode.Space]);

        newMapping.MapTo(EInputButtons.MENU_ALTERNATE2, m_contextButtons[KeyCode.F]);

        newMapping.MapTo(EInputButtons.MENU_TAB_LEFT, m_contextButtons[KeyCode.Q]);

        newMapping.MapTo(EInputButtons.MENU_TAB_RIGHT, m_contextButtons[KeyCode.E]);

        return newMapping;
    }
}
