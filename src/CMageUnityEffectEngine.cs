/*
 * Plays the summon effect once at Start and keeps a controllable loop effect, which is stopped
 * when the timed-destroy event fires.
 */
using UnityEngine;

[CEffectSlot("LoopFX")]
[CEffectSlot("OnSummon")]
public class CMageUnityEffectEngine : CBaseEffectEngine
{
    public const string FX_SUMMON = "OnSummon";

    public const string FX_LOOP = "LoopFX";

    private CFxOffset m_loopFx;

    public override void Start()
    {
        base.Start();
        EventEngine.RegisterCallback(EEvents.ON_TIMED_DESTROY, (EEvents id, object data) =>
        {
            StopAndClear(ref m_loopFx);
        });
        CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
        // Only the loop's handle is kept, because it is the one the timed-destroy handler must
        // stop.
        m_loopFx = CFxManager.GetInstance().PlayLink(this, "LoopFX", EFxControl.NetworkedWithControl);
    }
}
