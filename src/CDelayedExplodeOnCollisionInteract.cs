/*
 * Delays the inherited explosion. The first Explode call fires INTERACTION_HIT and schedules
 * OldExplode by name after m_delayTime seconds. Later calls do nothing because m_activated is
 * never reset.
 */
using UnityEngine;

public class CDelayedExplodeOnCollisionInteract : CExplodeOnCollisionInteract
{
    public float m_delayTime;

    private bool m_activated = false;
    public override void Explode()
    {
        if(!m_activated)
        {
            m_activated = true;
            EventEngine.TriggerEvent(EEvents.INTERACTION_HIT);
            Invoke("OldExplode", m_delayTime);
        }         
    }

    public void OldExplode()
    {
        base.Explode();
    }
}
