/*
 * AI command that walks the host toward a fixed point each update; once GoTo returns false, it
 * stops turning and moving, leaves the queue and enqueues a five-second CHoldGround in its place.
 */
using UnityEngine;

public class CGoToPoint : CAiCommand
{
    Vector3 m_point;

	public CGoToPoint(CNewBaseAiBrain host, Vector3 point) : base(host)
    {
        m_point = point;
    }

    public override void Update()
    {
        if (!m_host.GoTo(m_point, Vector3.zero, 0))
        {
            m_host.Actor.StopTurning();
            m_host.Actor.StopMoving();
            m_host.DequeueCommand();
            m_host.EnqueueCommand(new CHoldGround(m_host, 5));
        }
    }
}
