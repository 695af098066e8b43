/*
 * Plays the networked OnExplode effect when the child event engine reports the interaction's last
 * hit.
 */
using UnityEngine;

[CEffectSlot("OnExplode")]
public class CSheepProjectileEffectEngine : CBaseEffectEngine
{
    public override void Awake()
    {
        base.Awake();
        CBaseEventEngine eventEngine = GetComponentInChildren<CBaseEventEngine>();
        // If no child event engine is found, no callback is registered, and this component never
        // plays the explosion.
        if(eventEngine)
        {
            eventEngine.RegisterCallback(EEvents.INTERACTION_LAST_HIT, delegate(EEvents id, object data)
                          {
                              CFxManager.GetInstance().PlayLink(this, "OnExplode", EFxControl.Networked);
                          }
                         );
        }
    }
}
