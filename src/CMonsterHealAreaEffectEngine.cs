/*
 * Plays a one-shot start effect and a networked lifetime effect when the area starts, and stops
 * the lifetime effect when the object is disabled.
 */
using UnityEngine;

[CEffectSlot("OnStart")]
[CEffectSlot("LifeTimeFX")]
public class CMonsterHealAreaEffectEngine : CBaseEffectEngine
{
    CFxOffset m_healFX;

    public override void Start()
    {
        base.Start();
        CFxManager.GetInstance().PlayLink(this, "OnStart");
        m_healFX = CFxManager.GetInstance().PlayLink(this, "LifeTimeFX", EFxControl.NetworkedWithControl);
    }

    protected override void OnDisable()
    {
        // Skips the stop outside play mode; the null check covers a disable before Start has run.
        if (Application.isPlaying && m_healFX!=null )
            m_healFX.Stop();
        base.OnDisable();
    }
}
