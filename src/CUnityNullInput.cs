/*
 * Stands in for an input device that reports nothing: every query returns zero or false, and
 * setters do nothing. It still reports itself as connected and in use, so callers that check those
 * flags do not skip it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CUnityNullInput : IInput
{
    #region Mapping functions because of IInput
    public CInputMapping GetGameplayMapping()
    {
        // A new empty mapping is returned on every call, so changes made to it are not kept.
        return new CInputMapping();
    }

    public CInputMapping GetMenuMapping()
    {
        return new CInputMapping();
    }

    public void SetGameplayMapping(CInputMapping mapping)
    {

    }

    public void SetMenuMapping(CInputMapping mapping)
    {

    }

    public void SetDefaultMappings()
    {

    }
    #endregion

    #region IInput Interface
    public Vector2 GetAxis(EInputAxis axis)
    {
        return Vector2.zero;
    }

    public bool GetButtonUp(EInputButtons btn)
    {
        return false;
    }

    public bool GetButtonDown(EInputButtons btn)
    {
        return false;
    }

    public bool GetButtonValue(EInputButtons btn)
    {
        return false;
    }

    public bool AnyButton()
    {
        return false;
    }

    public bool AnyButtonDown()
    {
        return false;
    }

    public bool isMouseKeyboard()
    {
        return false;
    }

    public void Lock(bool val)
    {

    }

    public IList<IInputButton> GetMyButtons()
    {
        return new List<IInputButton>();
    }

    public IList<IInputAxis> GetMyAxis()
    {
        return new List<IInputAxis>();
    }

    /// <summary>
    /// Always connected, unlike CUnityInput, where a device that is not a mouse and keyboard needs
    /// a non-zero axis.
    /// </summary>
    public bool IsConnected
    {
        get
        {
            return true;
        }
    }

    public bool InUse
    {
        get
        {
            return true;
        }
        // Assignments are ignored, so InUse stays true.
        set
        {
            //do nothing => always true
        }
    }

    public IList<IInputElement> GetMyElements()
    {
        return new List<IInputElement>();
    }

    #endregion
}
