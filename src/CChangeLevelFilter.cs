/*
 * Acts as a one-shot trigger on the server. While armed by m_activated, the first sensor report
 * that holds any collider disarms it and starts the move to the next block.
 */
using UnityEngine;

public class CChangeLevelFilter : CSensorFilter
{
    public bool m_activated;

    public override void HandleInformation(RaycastHit p_hit)
    {
    }

    public override void HandleInformation(Collider[] p_colliders)
    {
        if (CNetwork.IsServer())
        {
			if (!m_activated)
            {
                return;
            }
            if (p_colliders.Length > 0)
            {
                m_activated = false;
				CGameDirector.GetInstance().StartGotoNextBlock();
            }
        }
    }
}
