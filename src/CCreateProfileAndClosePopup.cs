/*
 * Creates a profile named by the label's text when the create button fires, then closes the popup.
 * If creation fails, the popup stays open and a message widget shows the reason.
 */
using System;
using UnityEngine;

public class CCreateProfileAndClosePopup : MonoBehaviour, IEventListener
{
    public CLabel m_nameLabel;
    public CButton m_createButton;
    public CWidget m_message;
    private CLabel m_messageLabel;
    public CUniqueProfileCursorMap m_cursorMap;

    void Start()
    {
        // Registers itself on the CWidget of its own object. Without one, no events ever arrive
        // here.
        CWidget widget = this.GetComponent<CWidget>();
        
        if (widget != null)
        {
            widget.AddEventListener(this);
        }

        // The label is cached once, so m_message needs a CLabel child before Start runs.
        m_messageLabel = m_message.GetComponentInChildren<CLabel>();
    }

    public void HandleEvent(IEvent e)
    {
        if (e is CButtonEvent && e.GetSender() == m_createButton)
        {
            try
            {
                CProfileController controller = CProfileController.GetInstance();

                // If there is no controller instance, nothing happens and the popup stays open.
                if (controller != null)
                {
                    IProfile newProfile = CProfileController.GetInstance().CreateProfile(m_nameLabel.Text);
                    
                     CPopUpPlace.RemovePopup();
                }
            }
            catch (CProfileNameAlreadyExistsException)
            {
                m_messageLabel.TextCode = "ProfileNameAlreadyExists";
                m_message.Show(0.5f, 1f, 0.5f);
            }
            catch (Exception)
            {
                m_messageLabel.TextCode = "CantCreateProfile";
                m_message.Show(0.5f, 1f, 0.5f);
            }
        }
    }
}
