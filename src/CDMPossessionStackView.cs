/*
 * Forwards slot-indexed activate, deactivate and selection calls to a fixed array of icon views.
 */
using UnityEngine;

public class CDMPossessionStackView : CCriticalComponent
{
    public  CDMPossessionStackIconView[]    m_icons = null;

    public void ActivateIcon(CActor actor, int i)
    {
        // Indexes past the end are ignored. A negative index is not guarded.
        if(i < m_icons.Length)
            m_icons[i].Activate(actor);
    }

    public void DeactivateIcon(int i)
    {
        if(i < m_icons.Length)
            m_icons[i].Deactivate();
    }

    /// <summary>
    /// Highlights one slot and dims all the others. An out-of-range index dims every slot.
    /// </summary>
    public void SelectIcon(int toSelect)
    {
        for(int i = 0; i < m_icons.Length; ++i)
        {
            if(i == toSelect)
                m_icons[toSelect].Select();
            else
                m_icons[  i  ].Unselect();
        }
    }

    public void UnselectIcon()
    {
        for(int i = 0; i < m_icons.Length; ++i)
        {
            m_icons[i].Unselect();
        }
    }

    public void Deactivate()
    {
        for(int i = 0; i < m_icons.Length; ++i)
        {
            m_icons[i].Deactivate();
        }
    }
}
