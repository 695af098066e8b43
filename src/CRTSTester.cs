/*
 * Server-only MonoBehaviour that drives an RTS-style control mode through swappable
 * IRTSTesterState objects. The current state runs each frame, reads input and rewrites the shared
 * selection stack, whose top list is the active selection. After the state's update, the tester
 * reprojects every selected collider into screen space. OnGUI draws the state's drag rectangle and
 * a colored box over each living selected actor.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CRTSTester : MonoBehaviour
{
    public Color m_selectionColor = new Color(1, 0, 0, 0.2f);
    CRTSSelector m_selector;

    List<CRtsSelection> m_selection;
    Rect m_selectionRect;

    Stack<List<CRtsSelection>> m_selections = new Stack<List<CRtsSelection>>();

    IRTSTesterState m_state;

    void Start()
    {
        // On clients the component is destroyed; Destroy takes effect at the end of the frame, so
        // the rest of Start still runs.
        if (!CNetwork.IsServer())
        {
            Destroy(this);
        }

        m_selector = new CRTSSelector();

        // ChangeState hands the first state its owner before OnEnter runs.
        ChangeState(new RTSBasicSelection());
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(Provider));

        CMouseCursor.GetInstance().ShowCursor(true);
    }

    List<GameObject> Provider()
    {
        List<GameObject> gs = new List<GameObject>();

         // Candidates are the colliders within 500 units of this object whose GameObject has a
         // CActor.
         Collider[] cols = Physics.OverlapSphere(transform.position, 500);

        foreach (Collider col in cols)
        {
            if (col.GetComponent<CActor>() != null)
                gs.Add(col.gameObject);
        }
        return gs;
    }

    void OnLelection()
    {
        
    }

	void Update()
    {
        m_state.Update();

        //updates the selection with the last rect computed
        //we assume the last built selection is the first on the list
        if (m_selections.Count > 0)
        {
            List<CRtsSelection> sel = m_selections.Peek();

            foreach (CRtsSelection c in sel)
            {

                if (c.m_col != null)
                {
                    c.m_rect = CRTSSelector.BoundsToScreenRect(c.m_col.bounds);
                }
            }
        }
    }

    void Select()
    {
    }

    public Stack<List<CRtsSelection>> GetSelectionStack()
    {
        return m_selections;
    }

    internal void ChangeState(IRTSTesterState state)
    {
        // The owner is set before the old state exits and the new one enters, because states such
        // as RTSHold use m_owner inside OnEnter.
        state.SetOwner(this);

        if( m_state != null )
            m_state.OnExit();

        m_state = state;
        m_state.OnEnter();
        Debug.Log("Fui para: " + m_state.GetType());
    }

    void OnGUI()
    {
        // A zero-size rectangle from the state means no drag is in progress, so no box is drawn.
        Rect r = m_state.GetSelectionRect();

        if (r.width != 0 || r.height != 0)
        {
            GUI.Box(r, string.Empty);
        }

        if( m_selections.Count > 0 )
        {
            List<CRtsSelection> current = m_selections.Peek();

            foreach (CRtsSelection s in current)
            {
                
                // Entries whose collider was destroyed or whose actor is dead stay in the list but
                // are not drawn.
                if (s.m_col == null)
                    continue;

                CActor actor = s.m_col.GetComponent<CActor>();

                if (actor != null)
                {
                    if (actor.IsDead())
                        continue;
                    GUI.color = m_selectionColor;
                    GUI.Box(s.m_rect, string.Empty);
                }
            }
        }
    }
}
