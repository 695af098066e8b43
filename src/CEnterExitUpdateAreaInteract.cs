/*
 * Re-runs the area's commands for everyone inside every m_refreshRate seconds. Objects nearer than
 * m_deadRadius get only the exit commands, and the rest get exit and then enter. Refreshing is
 * scheduled only when m_deadRadius is positive, so the default of -1 turns it off, and Refresh
 * leaves m_inside unchanged.
 */
using UnityEngine;

public class CEnterExitUpdateAreaInteract : CEnterExitAreaInteract
{
    public float m_refreshRate;
    public float m_deadRadius = -1f;
   
    protected override void Start()
    {
        base.Start();

        if (m_deadRadius > 0)
        {
            InvokeRepeating("Refresh", m_refreshRate, m_refreshRate);
        }
    }
    void Refresh()
    {
        foreach(GameObject g in m_inside)
        {
            if (g == null) continue;
            if (Vector3.Distance(g.transform.position, transform.position) < m_deadRadius)
            {
                GetAndInteract(g.collider, m_onExitHolder);
            }
            else
            {
                GetAndInteract(g.collider, m_onExitHolder);
                GetAndInteract(g.collider, m_onEnterHolder);
            }
        }
    }

}
