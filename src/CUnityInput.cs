/*
 * Base class for a physical input device that resolves logical buttons and axes through two
 * CInputMapping objects, one for gameplay and one for menus. The static factories build a concrete
 * device, then run Init so that the subclass's buttons exist and its default mappings are
 * installed. Button queries look in the menu mapping first and fall back to gameplay, while axis
 * queries add together the values from both mappings. A lock flag makes every query return a
 * neutral value until it is cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public abstract class CUnityInput : IInput
{
    /// <summary>
    /// While true, axis queries return zero and button queries return false; the mappings
    /// themselves are left untouched.
    /// </summary>
    private bool m_locked = false;

    #region Create Private Class
    /// <summary>
    /// Start as empty mappings so lookups return null rather than throwing before defaults are set.
    /// </summary>
    private CInputMapping m_gameplayMapping = new CInputMapping();
    private CInputMapping m_menuMapping = new CInputMapping();
    public abstract IList<IInputButton> GetMyButtons();
    public abstract IList<IInputAxis> GetMyAxis();
    public abstract void SetDefaultMappings();
    public abstract bool isMouseKeyboard();

    //safe constructor, can't create this instance directly
    protected CUnityInput()
    {

    }

    /// <summary>
    /// Each call builds a new device with its own mappings; Init must run before the instance is
    /// handed out, or only the empty mappings would exist.
    /// </summary>
    public static IInput GetMouseKeyBoard()
    {
        CUnityMouseKeyboardInput mouseKeyboardInputIns = new CUnityMouseKeyboardInput();
        mouseKeyboardInputIns.Init();

        return mouseKeyboardInputIns;
    }

    public static IInput GetKeyJoystic(int joyNumber)
    {
        CNativeJoystickInput joystick = new CNativeJoystickInput(joyNumber);
        joystick.Init();

        return joystick;
    }
    #endregion

    #region mapping functions
    public void SetGameplayMapping(CInputMapping mapping)
    {
        m_gameplayMapping = mapping;
    }

    public void SetMenuMapping(CInputMapping mapping)
    {
        m_menuMapping = mapping;
    }

    public CInputMapping GetGameplayMapping()
    {
        return m_gameplayMapping;
    }

    public CInputMapping GetMenuMapping()
    {
        return m_menuMapping;
    }
    #endregion

    #region IInput Interface

    /// <summary>
    /// Builds the button set before SetDefaultMappings, since subclass defaults look up those
    /// buttons.
    /// </summary>
    private void Init()
    {
        GetMyButtons();
        SetDefaultMappings();
    }

    public Vector2 GetAxis(EInputAxis axis)
    {
        if (m_locked)
        {
            return Vector2.zero;
        }

        // A logical axis bound in both mappings gives the sum of both values; one bound in neither
        // gives zero.
        IInputAxis contextAxis = m_gameplayMapping.GetAxis(axis);
        IInputAxis menuAxis = m_menuMapping.GetAxis(axis);
        Vector2 val = Vector2.zero;

        if (contextAxis != null)
            val += contextAxis.Value();

        if (menuAxis != null)
            val += menuAxis.Value();

        return val;
    }

    private IInputButton GetButton(EInputButtons btn)
    {
        // The menu mapping wins when both mappings bind the same logical button; null means it is
        // bound in neither.
        IInputButton tmpMenuButton = m_menuMapping.GetButton(btn);
        if (tmpMenuButton != null)
        {
            return tmpMenuButton;
        }

        IInputButton contextButton = m_gameplayMapping.GetButton(btn);
        if (contextButton != null)
        {
            return contextButton;
        }

        return null;
    }

    public bool GetButtonUp(EInputButtons btn)
    {
        if (m_locked)
        {
            return false;
        }

        IInputButton selButton = GetButton(btn);
        if (selButton != null)
        {
            return selButton.Up();
        }

        return false;
    }

    public bool GetButtonDown(EInputButtons btn)
    {
        if (m_locked)
        {
            return false;
        }

        IInputButton selButton = GetButton(btn);
        if (selButton != null)
        {
            return selButton.Down();
        }

        return false;
    }

    public bool GetButtonValue(EInputButtons btn)
    {
        if (m_locked)
        {
            return false;
        }

        IInputButton selButton = GetButton(btn);
        if (selButton != null)
        {
            return selButton.Value();
        }

        return false;
    }

    public bool AnyButton()
    {
        if (m_locked)
        {
            return false;
        }

        // Checks every raw button the device has, not just the mapped ones, so any pressed key
        // counts.
        IList<IInputButton> buttonsList = GetMyButtons();
        foreach (IInputButton button in buttonsList)
        {
            if (button.Value())
            {
                return true;
            }
        }

        return false;
    }

    public bool AnyButtonDown()
    {
        if (m_locked)
        {
            return false;
        }

        IList<IInputButton> buttonsList = GetMyButtons();

        foreach (IInputButton button in buttonsList)
        {
            if (button.Down())
            {
                return true;
            }
        }

        return false;
    }

    public virtual bool IsConnected
    {
        get
        {
            // A mouse and keyboard always counts as connected; other devices count only while some
            // axis reports a non-zero raw value, so a gamepad resting at zero reads as
            // disconnected.
            if (this.isMouseKeyboard())
                return true;

            IList<IInputAxis> myAxis = GetMyAxis();
            foreach (IInputAxis axis in myAxis)
            {
                Vector2 rawVal = axis.RawValue();
                if (rawVal.x != 0 || rawVal.y != 0)
                    return true;
            }

            return false;
        }
    }

    private bool m_inUse = true;
    public bool InUse
    {
        get
        {
            return m_inUse;
        }
        set
        {
            m_inUse = value;
        }
    }

    /// <summary>
    /// Affects only the mapped queries and AnyButton checks; InUse and IsConnected ignore it.
    /// </summary>
    public void Lock(bool val)
    {
        m_locked = val;
    }

    //gets all buttons and axises connected to this device
    public IList<IInputElement> GetMyElements()
    {
        // Buttons are listed first and then axes.
        List<IInputElement> elements = new List<IInputElement>();
        elements.AddRange(from b in GetMyButtons() select (IInputElement)b);
        elements.AddRange(from a in GetMyAxis() select (IInputElement)a);

        return elements;
    }

    #endregion
}
