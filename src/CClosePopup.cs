/*
 * Removes the current popup through CPopUpPlace when the m_igniter button sends a button event.
 */
using UnityEngine;

public class CClosePopup : CEventListener
{
    public CButton m_igniter;

    public override void HandleEvent(IEvent e)
    {
        if (e is CButtonEvent && e.GetSender() == m_igniter)
        {
            CPopUpPlace.RemovePopup();
        }
    }
   
}
