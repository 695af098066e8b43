/*
 * Plays an electric projectile's summon effect once and keeps a controllable loop running while it
 * flies. Reaching the end of a straight-line move only stops the loop. Finishing its bounces or
 * landing its last hit goes through EndFxs, which stops the loop and plays the death effect. Each
 * bounce plays a one-shot bounce effect.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
[CEffectSlot("LoopFX")]
[CEffectSlot("OnDeath")]
[CEffectSlot("OnBounce")]
public class CMageElectricProjectileEffectEngine : CBaseEffectEngine
{
    public const string FX_SUMMON = "OnSummon";

    public const string FX_DEATH = "OnDeath";

    public const string FX_LOOP = "LoopFX";

    public const string FX_BOUNCE = "OnBounce";

    private CFxOffset m_loopFx;

    public override void Start()
    {
        base.Start();
        EventEngine.RegisterCallback(EEvents.STRAIGHT_LINE_MOVE_END, (EEvents id, object data) =>
        {
            StopAndClear(ref m_loopFx);
        });
        EventEngine.RegisterCallback(EEvents.PROJECTILE_BOUNCE_END, EndFxs);
        EventEngine.RegisterCallback(EEvents.INTERACTION_LAST_HIT, EndFxs);
        EventEngine.RegisterCallback(EEvents.PROJECTILE_BOUNCE, (EEvents id, object data) =>
        {
            CFxManager.GetInstance().PlayLink(this, FX_BOUNCE, EFxControl.Networked);
        });
        CFxManager.GetInstance().PlayLink(this, FX_SUMMON, EFxControl.Networked);
        m_loopFx = CFxManager.GetInstance().PlayLink(this, FX_LOOP, EFxControl.NetworkedWithControl);
    }

    /// <summary>
    /// Shared by the bounce-end and last-hit events.
    /// </summary>
    public void EndFxs(EEvents id, object data)
    {
        StopAndClear(ref m_loopFx);
        CFxManager.GetInstance().PlayLink(this, FX_DEATH, EFxControl.Networked);
    }
}
