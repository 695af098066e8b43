/*
 * Plays the Drop effect locally on every instance as it wakes, and has the owning instance play
 * the Pick effect over the network when the item is collected.
 */
using UnityEngine;

[CEffectSlot("Pick")]
[CEffectSlot("Drop")]
public class CEconomyDropEffectEngine : CBaseEffectEngine
{
    public override void Awake()
    {
        base.Awake();
        PlayLink("Drop", EFxControl.LocalOnly);
        // Only the owning instance registers for the pick, so the networked Pick effect starts
        // from one peer instead of from each one. Without an event engine, no Pick effect is
        // played.
        if(CNetwork.IsMine(this) && EventEngine)
        {
            EventEngine.RegisterCallback(EEvents.ITEM_COLLECTED, delegate(EEvents id, object data)
                                                                 {
                                                                     PlayLink("Pick", EFxControl.Networked);
                                                                 }
                                        );
        }
    }
}
