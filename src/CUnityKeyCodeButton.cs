/*
 * Wraps a Unity KeyCode as a basic input element. It reads key down, up and hold from
 * Input.GetKey*, is equal to another wrapper with the same key code, and serializes as
 * keycodeButton(KeyCode name), for example keycodeButton(Space).
 */
using UnityEngine;
using System.Collections.Generic;

public class CUnityKeyCodeButton : IInputCollection, IInputElement, IInputButton
{
    private KeyCode m_keyCode;

    public CUnityKeyCodeButton(KeyCode kc)
    {
        m_keyCode = kc;
    }

    public KeyCode KeyCode
    {
        get { return m_keyCode; }
    }

    public bool Down()
    {
        return Input.GetKeyDown(m_keyCode);
    }

    public bool Up()
    {
        return Input.GetKeyUp(m_keyCode);
    }

    public bool Value()
    {
        return Input.GetKey(m_keyCode);
    }

    public bool IsBasic()
    {
        return true;
    }

    public string Name
    {
        get { return m_keyCode.ToString(); }
    }

    /// <summary>
    /// A single key has no parts, so there is nothing to remove.
    /// </summary>
    public void RemoveIntersection(IInputCollection c)
    {
        //Nothing to be done
    }

    public List<IInputCollection> GetAllBasicButtons()
    {
        return new List<IInputCollection>() { this };
    }

    public List<IInputCollection> GetAllBasicAxis()
    {
        return new List<IInputCollection>();
    }

    public bool IsComplete()
    {
        return true;
    }

    public string Serialize()
    {
        return "keycodeButton(" + m_keyCode + ")";
    }

    /// <summary>
    /// Equality is by key code, so two separate wrappers of the same key count as the same button
    /// in Contains checks such as Intersects.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (ReferenceEquals(this, obj))
            return true;

        var other = obj as CUnityKeyCodeButton;
        if (other == null)
            return false;

        return m_keyCode == other.m_keyCode;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override string ToString()
    {
        return Name;
    }


    public IInputButton AsButton()
    {
        return this;
    }

    /// <summary>
    /// A new axis adapter is made on each call.
    /// </summary>
    public IInputAxis AsAxis()
    {
        return new CButtonToAxis(this);
    }
}
