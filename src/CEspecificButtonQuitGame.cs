/*
 * Quits the application when m_buttonPressed sends a button event.
 */
using UnityEngine;

public class CEspecificButtonQuitGame : CEventListener
{
    public CButton m_buttonPressed;

    public override void HandleEvent(IEvent e)
    {
        if (e is CButtonEvent && e.GetSender() == m_buttonPressed)
        {
            Application.Quit();
        }
    }
}
