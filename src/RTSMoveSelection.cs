/*
 * RTS tester state that issues orders to the current selection while the right mouse button is
 * held. On each held frame, if an actor is under the cursor, every non-hero brain gets it as a
 * forced target. Otherwise the brains are ordered to move to the point hit on the Floor layer. A
 * left click or an empty stack clears the selection and returns to basic selection, Q returns
 * while keeping the selection, and H switches to hold.
 */
using UnityEngine;
using System.Collections.Generic;

internal class RTSMoveSelection : IRTSTesterState {

    Vector3 m_lastMousePos;

    CRTSSelector m_selector = new CRTSSelector();
    CRTSTester m_owner;
    Rect m_selectionRect = new Rect(0, 0, 0, 0);

    public RTSMoveSelection()
    {
        // Candidates for the under-cursor test are actors within 500 units of the world origin.
        m_selector.SetSelectionCandidatesProvider(new SelectionCandidadtesProvider(Provider));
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

    public void OnEnter()
    {
    }

    public Rect GetSelectionRect()
    {
        return m_selectionRect;
    }

    public void Update()
    {

        // This is checked first: a left click, or having no selection, drops back to box selection
        // with the stack emptied.
        if (Input.GetMouseButton(0) || m_owner.GetSelectionStack().Count == 0)
        {
            m_owner.GetSelectionStack().Clear();
            m_owner.ChangeState(new RTSBasicSelection());
        }
        else if (Input.GetKeyDown(KeyCode.Q))
        {
            m_owner.ChangeState(new RTSBasicSelection());
        }
        else if (Input.GetMouseButton(1))
        {
            // Orders repeat every frame while the button is held, clearing the queues again each
            // time.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // A zero-size rect at the cursor, so any actor whose screen rectangle covers the
            // cursor counts, selected ones included.
            List<CRtsSelection> underCursor = m_selector.GetSelection(new Rect(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0, 0));
            List<CRtsSelection> sel = m_owner.GetSelectionStack().Peek();

            if (underCursor.Count > 0)
            {

                foreach (CRtsSelection rts in sel)
                {

                    if (rts.m_col == null)
                        continue;

                    CNewBaseAiBrain nba = rts.m_col.GetComponent<CNewBaseAiBrain>();
                    if (nba)
                    {
                        if (nba.Actor is CHeroActor)
                            continue;


                        nba.ClearCommandQueue();
                        // Only the first actor under the cursor becomes the target; the queue is
                        // cleared first, so no pending command continues.
                        nba.SetForcedTarget(underCursor[0].m_col.GetComponent<CActor>());
                    }
                }

            }
            else if (Physics.Raycast(ray, out hit, 1000, 1<<LayerMask.NameToLayer("Floor")))
            {
                // The ray reaches 1000 units and hits only the Floor layer; if it misses, no order
                // is given this frame.
                GoTo(sel, hit.point);
            }
        }
        else if (Input.GetKeyDown(KeyCode.H))
        {
            m_owner.ChangeState(new RTSHold());
        }

     }

    private void GoTo(List<CRtsSelection> sel, Vector3 point)
    {
        // Sorts the shared selection list in place, with null colliders first and the rest by
        // distance to the target point, so the closest units take the front slots.
        sel.Sort((a, b) =>
            {
                if (a.m_col == b.m_col && a.m_col == null)
                    return 0;

                if (a.m_col == null)
                    return -1;

                if (b.m_col == null)
                    return 1;

                float sqr1 = (a.m_col.transform.position - point).sqrMagnitude;
                float sqr2 = (b.m_col.transform.position - point).sqrMagnitude;

                return sqr1 < sqr2 ? -1 : 1;
            });

        // Units are placed in rows of three, 5 units apart: center, left, right, then the row
        // moves 5 units forward. For example, four units go to point, point+(-5,0,0),
        // point+(5,0,0) and point+(0,0,5).
        int arrangment = 0;
        Vector3 delta = Vector3.zero;

        foreach (CRtsSelection rts in sel)
        {
            if (rts.m_col == null)
                continue;

            CNewBaseAiBrain nba = rts.m_col.GetComponent<CNewBaseAiBrain>();

            if (nba)
            {
                // Heroes are skipped without using up a slot.
                if (nba.Actor is CHeroActor)
                    continue;


                    
                // clear queue
                nba.ClearCommandQueue();
                // go to position
                nba.EnqueueCommand(new CGoToPoint(nba, point + delta));
                switch (arrangment)
                {
                    case 0:
                        delta = Vector3.left * 5;
                        arrangment = 1;
                        break;
                    case 1:
                        delta = Vector3.right * 5;
                        arrangment = 2;
                        break;
                    case 2:
                        delta = Vector3.zero;
                        point += Vector3.forward * 5;
                        arrangment = 0;
                        break;
                }
            }

        }
    }

    public void SetOwner(CRTSTester tester)
    {
        m_owner = tester;
    }

    /// <summary>
    /// Clears the forced target of every brain in the current selection; heroes are not excluded
    /// here.
    /// </summary>
    public void Reset()
    {
        if (m_owner.GetSelectionStack().Count > 0)
        {
            List<CRtsSelection> sel = m_owner.GetSelectionStack().Peek();
            if (sel.Count > 0)
            {
                foreach (CRtsSelection rts in sel)
                {
                    if (rts.m_col == null)
                        continue;

                    CNewBaseAiBrain nba = rts.m_col.GetComponent<CNewBaseAiBrain>();
                    if (nba != null)
                    {
                        nba.SetForcedTarget(null);
                    }
                }
            }
        }
    }

    public void OnExit()
    {
    }
}
