/*
 * One-frame RTS tester state: on entry it clears the command queue of every non-hero brain in the
 * current selection and gives each a five-second CHoldGround. Its first update then returns to
 * RTSBasicSelection.
 */
using UnityEngine;
using System.Collections.Generic;

internal class RTSHold : IRTSTesterState {

    CRTSTester m_owner;

    

    public void OnEnter()
    {
        if( m_owner.GetSelectionStack().Count > 0 )
        {
            List<CRtsSelection> sel = m_owner.GetSelectionStack().Peek();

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
                    nba.EnqueueCommand(new CHoldGround(nba, 5));
                }
            }
        }
    }

    /// <summary>
    /// The rectangle is zero, so OnGUI draws no drag box while holding.
    /// </summary>
    public Rect GetSelectionRect()
    {
        return new Rect(0, 0, 0, 0);
    }

    public void Update()
    {
        m_owner.ChangeState(new RTSBasicSelection());
    }

    public void SetOwner(CRTSTester tester)
    {
        m_owner = tester;
    }

    public void OnExit()
    {
        
    }
}
