/*
 * Plays the networked hit effect each time the shield's actor reports any hit.
 */
using UnityEngine;

[CEffectSlot("OnHit")]
public class CMindFlayerShieldEffectEngine : CBaseEffectEngine
{
    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHit);
    }

    private void OnHit(EEvents p_id, object p_data)
    {
        CFxManager.GetInstance().PlayLink(this, "OnHit", EFxControl.Networked);
    }
}
