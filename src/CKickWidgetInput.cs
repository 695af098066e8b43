/*
 * Watches the CTextList on its own object and checks each newly selected index against m_kickIDs.
 */
using System;
using System.Collections.Generic;

public class CKickWidgetInput : CEventListener
{
    private CTextList m_list;

    public EPlayerProfile profile;

    public List<int> m_kickIDs;


    void Start()
    {
        // The list must be a component on this same object, since it is only looked up here.
        m_list = transform.GetComponent<CTextList>();
    }

    public override void HandleEvent(IEvent e)
    {
        if (e.GetSender() == m_list && e is CEventNewIndex)
        {
            int index = ((CEventNewIndex)e).GetIndex();
            if (m_kickIDs.Contains(index))
            {
                
            }
        }
    }
}
