using UnityEngine;

/// <summary>
/// Label whose text comes from a text code, localized through CRosettaStone. A code is any object;
/// its ToString() is read on every draw and localized again when it changes, so objects whose
/// ToString() changes show their new text without being set again.
/// </summary>
public class CLabel : CBasicLabel, ILocalizable
{
    [SerializeField]
    private string m_textCode = string.Empty;
    private object m_codeObject = null;
    private string m_lastTextCode = null;
    protected string m_parsedText = string.Empty;

    /// <summary>
    /// Falls back to the serialized string until a code object is set. Text inside angle brackets
    /// is literal: "<" + name shows the name as it is.
    /// </summary>
    public object TextCode
    {
        get
        {
            if (m_codeObject == null)
            {
                m_codeObject = m_textCode;
            }
            return m_codeObject;
        }
        set
        {
            m_codeObject = value;
        }
    }

    public virtual void Relocalize()
    {
        m_lastTextCode = TextCode.ToString();
        m_parsedText = CRosettaStone.Interpret(m_lastTextCode);
    }

    protected override string TextProvider()
    {
        if (m_lastTextCode != TextCode.ToString())
        {
            Relocalize();
        }
        return m_parsedText;
    }
}
