using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one entry of a list of text codes, localized through CRosettaStone. CEventNext and
/// CEventPrevious, for example from the arrows of a CGenericList inside it, move the selection one
/// entry, stopping at the ends, and send CEventNewIndex. Setting CurrentSelection from code sends
/// nothing.
/// </summary>
public class CTextList : CBasicLabel, ISelectionName, ILocalizable
{
    public List<string> m_texts = new List<string>();
    public int m_initialSelection = 0;

    private int m_currentSelection = 0;
    private string m_lastTextCode = null;
    private string m_parsedText = string.Empty;

    public int CurrentSelection
    {
        get
        {
            return m_currentSelection;
        }
        set
        {
            m_currentSelection = value;
            // Start selects m_initialSelection, so a selection set before Start is kept.
            m_initialSelection = value;
        }
    }

    /// <summary>
    /// The text code of the selected entry, or an empty string when the selection is outside the
    /// list.
    /// </summary>
    public string SelectionName
    {
        get
        {
            if (m_currentSelection >= 0 && m_currentSelection < m_texts.Count)
            {
                return m_texts[m_currentSelection];
            }
            return string.Empty;
        }
    }

    public void AddToList(string textCode)
    {
        m_texts.Add(textCode);
    }

    public void ClearList()
    {
        m_texts.Clear();
    }

    public int ListSize()
    {
        return m_texts.Count;
    }

    protected override void AwakeMe()
    {
        base.AwakeMe();
        AddEventListener(this);
    }

    protected override void StartMe()
    {
        base.StartMe();
        m_currentSelection = m_initialSelection;
    }

    public void CEventNext(CEventNext e)
    {
        MoveSelection(1);
        e.Skip();
    }

    public void CEventPrevious(CEventPrevious e)
    {
        MoveSelection(-1);
        e.Skip();
    }

    private void MoveSelection(int delta)
    {
        if (m_texts.Count == 0)
        {
            return;
        }
        int index = Mathf.Clamp(m_currentSelection + delta, 0, m_texts.Count - 1);
        if (index != m_currentSelection)
        {
            m_currentSelection = index;
            SendEvent(new CEventNewIndex(this, m_currentSelection));
        }
    }

    public void Relocalize()
    {
        m_lastTextCode = SelectionName;
        m_parsedText = CRosettaStone.Interpret(m_lastTextCode);
    }

    protected override string TextProvider()
    {
        if (m_lastTextCode != SelectionName)
        {
            Relocalize();
        }
        return m_parsedText;
    }
}
