/*
 * Default RTS tester state: left-drag selects actors inside a box, Q selects every actor of the
 * same exact type as the one under the cursor, right mouse switches to move orders and H switches
 * to hold. It has its own CRTSSelector, whose candidates are actors within 500 units of the world
 * origin. It writes results by clearing the owner's stack and pushing one list, so the stack holds
 * only the current selection.
 */
using UnityEngine;
using System.Collections.Generic;

internal class RTSBasicSelection : IRTSTesterState {

    Vector3 m_lastMousePos;

    public RTSBasicSelection()
    {
    }

    CRTSSelector m_selector = new CRTSSelector();
    CRTSTester m_owner;
    Rect m_selectionRect = new Rect(0, 0, 0, 0);

    public void OnEnter()
    {
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(Provider));
        // Anchors the drag at the current mouse position.
        m_lastMousePos = Input.mousePosition;
    }

    public Rect GetSelectionRect()
    {
        return m_selectionRect;
    }

    List<GameObject> Provider()
    {
        List<GameObject> gs = new List<GameObject>();

         Collider[] cols = Physics.OverlapSphere(Vector3.zero, 500);

        foreach (Collider col in cols)
        {
            if (col.GetComponent<CActor>() != null)
                gs.Add(col.gameObject);
        }

        return gs;
    }

    public void Update()
    {

        // While the button is up, the anchor follows the mouse so that a new drag starts where the
        // button is pressed; the zero rectangle hides the drag box.
        if (!Input.GetMouseButton(0))
        {
            m_lastMousePos = Input.mousePosition;
            m_selectionRect = new Rect(0, 0, 0, 0);
        }
        else
        {
            // Converts both mouse points to top-left-origin y and takes min and max, so a drag in
            // any direction works: anchor (100,200), mouse (300,50) and height 1080 give x 100, y
            // 880 and a size of 200 by 150.
            Vector2 pos = new Vector2(Mathf.Min(m_lastMousePos.x, Input.mousePosition.x), Mathf.Min(Screen.height - m_lastMousePos.y, Screen.height - Input.mousePosition.y));
            Vector2 hypSize = new Vector2(Mathf.Max(m_lastMousePos.x, Input.mousePosition.x), Mathf.Max(Screen.height - m_lastMousePos.y, Screen.height - Input.mousePosition.y)) - pos;

            m_selectionRect = new Rect(pos.x, pos.y, hypSize.x, hypSize.y);


            m_owner.GetSelectionStack().Clear();
            // The selection is recomputed and replaced every frame while dragging.
            m_owner.GetSelectionStack().Push(m_selector.GetSelection(m_selectionRect));
        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            // A zero-size rect at the cursor picks objects whose screen rectangle covers it; the
            // first such hit decides the type.
            List<CRtsSelection> c = m_selector.GetSelection(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0, 0));
            
            if( c.Count > 0)
            {
                CRtsSelection s = c[0];
                if (s.m_col != null)
                {
                    CActor act = s.m_col.GetComponent<CActor>();

                    if (act != null)
                    {
                        m_owner.GetSelectionStack().Clear();
                        m_owner.GetSelectionStack().Push(m_selector.GetSelection(new Rect(0, 0, Screen.width, Screen.height), act.GetType()));
                    }
                }
            }
        }

        // Right mouse is checked first, so it wins over H in the same frame.
        if (Input.GetMouseButton(1))//Move
        {
            m_owner.ChangeState(new RTSMoveSelection());
        }
        else if (Input.GetKeyDown(KeyCode.H))//Hold
        {
            m_owner.ChangeState(new RTSHold());
        }

    }

    public void SetOwner(CRTSTester tester)
    {
        m_owner = tester;
    }

    public void OnExit()
    {
    }
}
