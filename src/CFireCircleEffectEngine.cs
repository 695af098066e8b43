/*
 * Plays summon and looping effects when the fire circle wakes, and a destroy effect on its timed
 * destruction. Trap activation only stops the loop here and plays no effect.
 */
using UnityEngine;

[CEffectSlot("OnDestroy")]
[CEffectSlot("OnSummon")]
[CEffectSlot("LoopFx")]
public class CFireCircleEffectEngine : CBaseEffectEngine
{
	private CFxOffset m_loopFx;
	
    public override void Awake()
	{
		base.Awake();

        EventEngine.RegisterCallback(EEvents.ON_TIMED_DESTROY, delegate(EEvents id, object data)
        {
            PlayLink("OnDestroy", EFxControl.Networked);
        });

		PlayLink("OnSummon", EFxControl.Networked);
        // The handle is kept so trap activation can stop this buffered loop.
        m_loopFx = PlayLink("LoopFx", EFxControl.NetworkedWithControlBuffered);

        EventEngine.RegisterCallback(EEvents.TRAP_ACTIVATED, delegate(EEvents id, object data)
        { 
            StopAndClear(ref m_loopFx);
        });
    }
}
