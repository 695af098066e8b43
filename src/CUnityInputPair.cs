/*
 * Merges two inputs into one. Button and state queries are true when either source reports true,
 * axis values are summed, and Lock and InUse are forwarded to both. A pair compares equal to its
 * primary input object. The mapping and element-listing members throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CUnityInputPair : IInput
{
    private IInput m_iPrimary;
    private IInput m_iSecundary;

    public CUnityInputPair(IInput iPrimary, IInput iSecundary)
    {
        // A missing source becomes a CUnityNullInput, so every forwarded call has a target and
        // needs no null check.
        m_iPrimary = iPrimary ?? new CUnityNullInput();
        m_iSecundary = iSecundary ?? new CUnityNullInput();
    }

    public override bool Equals(object obj)
    {
        // This is a reference comparison, so passing the primary input object itself makes the
        // pair report equality.
        if (obj == m_iPrimary)
        {
            return true;
        }

        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public Vector2 GetAxis(EInputAxis axis)
    {
        // The sum is not clamped. For example, (0.5, 0) plus (0.7, 0) gives (1.2, 0).
        return m_iPrimary.GetAxis(axis) + m_iSecundary.GetAxis(axis);
    }

    public bool GetButtonUp(EInputButtons btn)
    {
        // || short-circuits, so the secondary is not queried when the primary already returns
        // true.
        return m_iPrimary.GetButtonUp(btn) || m_iSecundary.GetButtonUp(btn);
    }

    public bool GetButtonDown(EInputButtons btn)
    {
        return m_iPrimary.GetButtonDown(btn) || m_iSecundary.GetButtonDown(btn);
    }

    public bool GetButtonValue(EInputButtons btn)
    {
        return m_iPrimary.GetButtonValue(btn) || m_iSecundary.GetButtonValue(btn);
    }

    public bool AnyButton()
    {
        return m_iPrimary.AnyButton() || m_iSecundary.AnyButton();
    }

    public bool AnyButtonDown()
    {
        return m_iPrimary.AnyButtonDown() || m_iSecundary.AnyButtonDown();
    }

    public bool isMouseKeyboard()
    {
        return m_iPrimary.isMouseKeyboard() || m_iSecundary.isMouseKeyboard();
    }

    public void Lock(bool val)
    {
        m_iPrimary.Lock(val);
        m_iSecundary.Lock(val);
    }

    public bool IsConnected
    {
        get
        {
            return m_iPrimary.IsConnected || m_iSecundary.IsConnected;
        }
    }

    public bool InUse
    {
        get
        {
            // Reads true if either source is in use, while the setter writes the same value to
            // both.
            return m_iPrimary.InUse || m_iSecundary.InUse;
        }
        set
        {
            m_iPrimary.InUse = value;
            m_iSecundary.InUse = value;
        }
    }

    #region NotImplementedStuff

    public IList<IInputButton> GetMyButtons()
    {
        throw new NotImplementedException();
    }

    public IList<IInputAxis> GetMyAxis()
    {
        throw new NotImplementedException();
    }

    public IList<IInputElement> GetMyElements()
    {
        throw new NotImplementedException();
    }

    public CInputMapping GetGameplayMapping()
    {
        throw new NotImplementedException();
    }

    public CInputMapping GetMenuMapping()
    {
        throw new NotImplementedException();
    }

    public void SetGameplayMapping(CInputMapping mapping)
    {
        throw new NotImplementedException();
    }

    public void SetMenuMapping(CInputMapping mapping)
    {
        throw new NotImplementedException();
    }

    public void SetDefaultMappings()
    {
        throw new NotImplementedException();
    }

    #endregion NotImplementedStuff
}
