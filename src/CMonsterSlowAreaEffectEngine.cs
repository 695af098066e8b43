/*
 * Plays the same start and lifetime effect pair as the heal area, but cleanup goes through
 * StopAndClear, which takes the field by reference.
 */
using UnityEngine;

[CEffectSlot("OnStart")]
[CEffectSlot("LifeTimeFX")]
public class CMonsterSlowAreaEffectEngine : CBaseEffectEngine
{
    CFxOffset m_loopFX;

    public override void Start()
    {
        base.Start();
        CFxManager.GetInstance().PlayLink(this, "OnStart");
        m_loopFX = CFxManager.GetInstance().PlayLink(this, "LifeTimeFX", EFxControl.NetworkedWithControl);
    }

    protected override void OnDisable()
    {
        // Only during play; outside it the field is left as is.
        if (Application.isPlaying)
            StopAndClear(ref m_loopFX);
        base.OnDisable();
    }
}
