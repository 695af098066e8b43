/*
 * Plays a summon effect and a looping effect when the curse trap wakes. When the trap activates,
 * it plays the destroy effect and stops the loop.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
[CEffectSlot("OnDestroy")]
[CEffectSlot("LoopFx")]
public class CCurseTrapEffectEngine : CBaseEffectEngine
{
    private CFxOffset m_loopFx;

    public override void Awake()
    {
        base.Awake();

        PlayLink("OnSummon", EFxControl.Networked);
        // The handle is kept so the trap activation can stop this buffered loop later.
        m_loopFx = PlayLink("LoopFx", EFxControl.NetworkedWithControlBuffered);

        EventEngine.RegisterCallback(EEvents.TRAP_ACTIVATED, delegate(EEvents id, object data)
        {
            PlayLink("OnDestroy", EFxControl.Networked);
            StopAndClear(ref m_loopFx);
        });
    }
}
