/*
 * Plays the effect linked to the OnStartMovement slot whenever ON_START_MOVING fires, for example
 * when CTimedSawTrap starts a pass.
 */
using UnityEngine;

[CEffectSlot("OnStartMovement")]
public class CTimedSawEffectEngine : CBaseEffectEngine
{
    public override void Awake()
    {
        base.Awake();
        EventEngine.RegisterCallback(EEvents.ON_START_MOVING, (id, data) => {
            PlayLink("OnStartMovement");
        });
    }
}
