/*
 * Base for commands run by a CNewBaseAiBrain host; subclasses override the empty Update and
 * OnEnter, and Priority stays 0 because nothing here sets it.
 */
using UnityEngine;

public class CAiCommand {
    protected CNewBaseAiBrain m_host;
    private int m_priority;

    public CAiCommand(CNewBaseAiBrain host)
    {
        m_host = host;
    }

    public int Priority
    {
        get
        {
            return m_priority;
        }
    }

    public virtual void Update()
    {

    }

    public virtual void OnEnter()
    {
    }
}
