/*
 * Ties a pad to a wind zone the opposite way round: activating the pad finishes the zone and hides
 * its object, and deactivating the pad starts the zone and shows it.
 */
using UnityEngine;

public class CPadWindZoneTrap : CCriticalComponent, IPadActivatedSystem
{
    public CEnterExitAreaInteract m_windZone;
    public void Activate()
    {
        m_windZone.ForceFinish();
        m_windZone.gameObject.active = false;
    }

    public void Deactivate()
    {
        m_windZone.ForceStart();
        m_windZone.gameObject.active = true;
    }
}
