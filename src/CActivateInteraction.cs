/*
 * Runs the inherited Interact on every living actor that the sibling CInsideColliderCheck
 * currently reports as inside, each time Activate is called. Awake caches that checker, so
 * Activate relies on Awake having run first.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CInsideColliderCheck))]
public class CActivateInteraction : CInteractionMode
{
    private CInsideColliderCheck m_cc;
    private void Awake()
    {
        m_cc = GetComponent<CInsideColliderCheck>();
    }

    public void Activate()
    {
        List<GameObject> isIn = m_cc.GetWhowsInside();
        foreach (GameObject g in isIn)
        {
            CActor act = g.GetComponent<CActor>();
            if (act && !act.IsDead())
            {
                Interact(act);
            }
        }
    }
}
