/*
 * Button that runs its default interaction with no cursor for each left-button CMouseClickingEvent
 * it sends itself.
 */
using UnityEngine;

public class CHoldButton : CButton
{
    protected void CMouseClickingEvent(CMouseClickingEvent e)
    {
        if (e.GetSender() == this && e.Button == 0)
        {
            DefaultIteract(null);

            e.Skip();
        }
    }
}
