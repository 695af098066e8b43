/*
 * Wraps a named Unity input-manager button as a basic input element. It reports press, release and
 * hold through Input.GetButton*. It is equal to another wrapper with the same name and serializes
 * as basicButton(name). ToString turns known joystick button names into button labels.
 */
using System.Collections.Generic;
using UnityEngine;

public class CUnityInputButton : IInputCollection, IInputElement, IInputButton
{
    private string m_button;
    /// <summary>
    /// Keys are button names with their last character removed and lowercased, which is the form
    /// ToString looks up.
    /// </summary>
    private static Dictionary<string, string> s_nameMap = new Dictionary<string, string>()
    {
        {"joyatk", "Button 3"},
        {"joyroll", "Button 1"},
        {"joycooldownskill", "Button 4"},
        {"joysuperskill", "Button 2"},
        {"joyselect", "Button 7"},
        {"joystart", "Button 8"},
        {"joyr", "Button 6"},
        {"joyl", "Button 5"},
    };

    public CUnityInputButton(string btn)
    {
        m_button = btn;
    }

    public bool Down()
    {
        return Input.GetButtonDown(m_button);
    }

    public bool Up()
    {
        return Input.GetButtonUp(m_button);
    }

    public bool Value()
    {
        return Input.GetButton(m_button);
    }

    public List<IInputCollection> GetAllBasicButtons()
    {
        return new List<IInputCollection>() { this };
    }

    public List<IInputCollection> GetAllBasicAxis()
    {
        return new List<IInputCollection>();
    }

    public string Button
    {
        get { return m_button; }
    }

    /// <summary>
    /// This element does not support RemoveIntersection, and the call throws NotSupportedException.
    /// </summary>
    public void RemoveIntersection(IInputCollection c)
    {
        throw new System.NotSupportedException();
    }

    public bool IsBasic()
    {
        return true;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(this, obj))
            return true;

        var other = obj as CUnityInputButton;
        if (other == null)
            return false;

        return m_button == other.m_button;
    }

    /// <summary>
    /// The hash uses the name, matching Equals, so equal buttons hash alike.
    /// </summary>
    public override int GetHashCode()
    {
        return m_button == null ? 0 : m_button.GetHashCode();
    }

    public bool IsComplete()
    {
        return true;
    }

    public string Serialize()
    {
        return "basicButton(" + m_button + ")";
    }

    public string Name { get { return m_button; } }

    /// <summary>
    /// The last character is dropped before lookup, so the name must not be empty. For example,
    /// "JoyAtk1" becomes "joyatk", which maps to "Button 3". A name with no entry is returned
    /// unchanged.
    /// </summary>
    public override string ToString()
    {
        string newName = string.Empty;
        string lowname = Name.Substring(0, Name.Length - 1).ToLower();
        if (!s_nameMap.TryGetValue(lowname, out newName))
        {
            newName = Name;
        }
        return newName;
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
