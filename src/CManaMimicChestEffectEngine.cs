/*
 * Plays a summon effect when the chest starts, and an open effect each time the OPEN_CHEST event
 * fires on its event engine.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
[CEffectSlot("OnOpen")]
public class CManaMimicChestEffectEngine : CBaseEffectEngine
{
    public override void Start()
    {
        base.Start();
        CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
        EventEngine.RegisterCallback(EEvents.OPEN_CHEST, (EEvents id, object data) =>
        {
            CFxManager.GetInstance().PlayLink(this, "OnOpen", EFxControl.Networked);
        });
    }
}
