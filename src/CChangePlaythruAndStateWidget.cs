/*
 * Reacts to button events from m_actionButton. The first press accepted while its widget isn't
 * fading raises the shared m_onChange flag and runs BeforeChange. It then destroys the CWidget
 * component, stores m_playthru on the match controller and changes the game state.
 */
using UnityEngine;


/// <summary>
/// On its button's press, destroys this widget, sets the match's playthru to m_playthru and
/// switches the game to m_nextState.
/// </summary>
public class CChangePlaythruAndStateWidget : CEventListener
{
    public CButton m_actionButton;
    public EPlayThru m_playthru;
    public string m_nextState;
    float m_transitionTime = 0.1f;
    CWidget m_myWidget;
    float m_accTransitionTime;
    bool m_active;

    public static bool m_onChange = false;

    void Start()
    {
        m_active = false;
        m_myWidget = GetComponent<CWidget>();
    }


    public virtual void BeforeChange()
    {
    }

    public virtual void AfterChange(GameObject go)
    {
    }

    public void OnDestroy()
    {
        // Static, so destroying any one instance clears it for all of them.
        m_onChange = false;
    }

    public override void HandleEvent(IEvent e)
    {
        if (e.GetSender() == m_actionButton && e is CButtonEvent)
        {
            // m_active is set on the first accepted press and is never cleared, so the change
            // happens once. Testing it first also matters because m_myWidget is null after the
            // change.
            if (!m_active && !m_myWidget.IsFading)
            {
                m_onChange = m_active = true;
                e.Skip();
                BeforeChange();
                Destroy(m_myWidget);
                m_myWidget = null;
                CMatchController.GetInstance().PlayThru = m_playthru;
                CGameState.ChangeState(m_nextState);
            }
        }
    }
}
