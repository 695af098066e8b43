/*
 * Enables or disables a group of widgets depending on which index is selected in one text list.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class CAvaliableSetter : CEventListener
{
    public CTextList m_list;

    public List<CWidget> m_widgets;

    public List<int> m_unavalibleIDs;


    public override void HandleEvent(IEvent e)
    {
        if (e.GetSender() == m_list && e is CEventNewIndex)
        {
            int index = ((CEventNewIndex)e).GetIndex();
            // Every widget gets the same state. If the new index is listed in m_unavalibleIDs, all
            // are deactivated; otherwise all are activated. With an empty list, all are always
            // activated.
            if (m_unavalibleIDs.Contains(index))
            {
                for (int i = 0; i < m_widgets.Count; i++)
                {
                    m_widgets[i].Deactivate();
                }
            }
            else
            {
                for (int i = 0; i < m_widgets.Count; i++)
                {
                    m_widgets[i].Activate();
                }
            }
        }
    }
}
