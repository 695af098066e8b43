/*
 * Plays summon and looping effects when the ice trap wakes. When the trap activates, it plays the
 * destroy effect and stops the loop.
 */
using UnityEngine;

[CEffectSlot("LoopFx")]
[CEffectSlot("OnDestroy")]
[CEffectSlot("OnSummon")]
public class CIceTrapEffectEngine : CBaseEffectEngine
{
	private CFxOffset m_loopFx;

    public override void Awake()
    {
        base.Awake();

        PlayLink("OnSummon", EFxControl.Networked);
        // The handle is stored because StopAndClear needs it by reference to stop and clear the
        // loop.
        m_loopFx = PlayLink("LoopFx", EFxControl.NetworkedWithControlBuffered);

        EventEngine.RegisterCallback(EEvents.TRAP_ACTIVATED, delegate(EEvents id, object data)
        {
            PlayLink("OnDestroy", EFxControl.Networked);
            StopAndClear(ref m_loopFx);
        });
    }
}
