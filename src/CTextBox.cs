using System;
using UnityEngine;

/// <summary>
/// Text entry. While it has focus, each printable key pressed adds its character (Shift gives upper
/// case letters), Backspace removes the last one and Return confirms. A character typed past
/// m_maxCharacters is refused and reported as TEXT_IS_BIG; confirming an empty text reports
/// TEXT_IS_SHORT, and any other confirmation ends the editing. A key typed while it has focus is
/// text, not a move of the cursor (W, A, S and D also move it).
/// </summary>
public class CTextBox : CBasicLabel, IAcceptChar
{
    public int m_maxCharacters = 16;

    private string m_text = string.Empty;

    public event Action<string, TextConfirmationError> OnTextConfirmFalid = (text, errors) => { };

    public bool HasFocus { get; set; }

    public void ClearText()
    {
        m_text = string.Empty;
    }

    /// <summary>
    /// Whether c may be added now: printable and within m_maxCharacters.
    /// </summary>
    public bool Accept(char c)
    {
        return !char.IsControl(c) && m_text.Length < m_maxCharacters;
    }

    /// <summary>
    /// Interacting with the box starts editing it.
    /// </summary>
    protected override bool BaseDefaultInteraction(IInterfaceCursor cursor)
    {
        HasFocus = true;
        return true;
    }

    public override bool Direction(EWidgetDirections direction)
    {
        return (HasFocus && IsTyping()) || base.Direction(direction);
    }

    private static bool IsTyping()
    {
        for (KeyCode key = KeyCode.Space; key <= KeyCode.Z; key++)
        {
            if (Input.GetKey(key))
            {
                return true;
            }
        }
        return false;
    }

    public override void InnerUpdate()
    {
        base.InnerUpdate();
        if (!HasFocus)
        {
            return;
        }

        bool shift = Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift);
        // Unity numbers the printable keys by their ASCII character, from Space to Z.
        for (KeyCode key = KeyCode.Space; key <= KeyCode.Z; key++)
        {
            if (Input.GetKeyDown(key))
            {
                char c = (char)key;
                AddChar(shift ? char.ToUpperInvariant(c) : c);
            }
        }

        if (Input.GetKeyDown(KeyCode.Backspace) && m_text.Length > 0)
        {
            m_text = m_text.Substring(0, m_text.Length - 1);
        }

        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            Confirm();
        }
    }

    private void AddChar(char c)
    {
        if (Accept(c))
        {
            m_text += c;
        }
        else if (m_text.Length >= m_maxCharacters)
        {
            OnTextConfirmFalid(m_text, TextConfirmationError.TEXT_IS_BIG);
        }
    }

    private void Confirm()
    {
        if (m_text.Length == 0)
        {
            OnTextConfirmFalid(m_text, TextConfirmationError.TEXT_IS_SHORT);
        }
        else
        {
            HasFocus = false;
        }
    }

    protected override string TextProvider()
    {
        return m_text;
    }
}
