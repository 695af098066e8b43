/*
 * Actor that passes its ON_ZERO_LIFE event on to the linked wind zone's event engine.
 */
using UnityEngine;

public class CWindTrapActor : CActor
{
    public CBaseEventEngine    m_windZone;

    void Start()
    {
         RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
    }

    void OnDeath(EEvents id, object data)
    {
        m_windZone.TriggerEvent(EEvents.ON_ZERO_LIFE);
    }
}
