/*
 * Registers waypoint chains with the waypoint manager. On Awake, each node marked first pushes its
 * own transform and then every following node's transform, in link order.
 */
using UnityEngine;

public class CWaypointNode : CCriticalComponent
{
    [SerializeField]
    private CWaypointNode m_nextWaypoint = null;

    [SerializeField]
    private bool m_isFirst = false;

    private void Awake()
    {
        if (m_isFirst)
        {
            AddToManager();
        }
    }

    private void AddToManager()
    {
        CTransformBasedReturnVector3 tranform = new CTransformBasedReturnVector3(this.transform);
        CWaypointManager.GetInstance().PushWaypoint(tranform);
        if (null != m_nextWaypoint)
        {
            m_nextWaypoint.AddToManager();
        }
    }
}
