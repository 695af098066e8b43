/*
 * Swaps screens when m_actionButton fires. The first press accepted outside a fade raises
 * m_onChange and runs BeforeChange. It then passes this widget, m_nextScreen, the 0.1-second
 * transition time and the pressing cursor's last action profile to CWidget.Change, whose result
 * goes to AfterChange.
 */
using UnityEngine;


public class CChangeWidget : CEventListener
{
    public CButton m_actionButton;
    public GameObject m_nextScreen;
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
        m_onChange = false;
    }

    public override void HandleEvent(IEvent e)
    {
        if (e.GetSender() == m_actionButton && e is CButtonEvent)
        {
            // m_active stays set, so each instance changes screen at most once.
            if (!m_active && !m_myWidget.IsFading)
            {
                m_onChange = m_active = true;
                e.Skip();
                BeforeChange();
                AfterChange( CWidget.Change(m_myWidget,m_nextScreen,m_transitionTime, ((CButtonEvent)e).m_cursor.LastActionProfile));
            }
        }
    }
}
