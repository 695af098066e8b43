/*
 * Runs an electric orb's effects. At Start it registers for the orb explosion and opens
 * controllable summon and loop effects. The explosion callback ends both and plays the death
 * effect, and disabling the component ends both as well.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
[CEffectSlot("LoopFX")]
[CEffectSlot("OnDeath")]
public class CMageElectricOrbEffectEngine : CBaseEffectEngine
{
    public const string FX_SUMMON = "OnSummon";

    public const string FX_DEATH = "OnDeath";

    private CFxOffset m_summonFx;

    private CFxOffset m_loopFx;

    public override void Start()
    {
        base.Start();
        Actor.RegisterCallback(EEvents.ON_MAGE_ORB_EXPLOSION, (EEvents id, object data) =>
        {
            StopAndClear(ref m_summonFx);
            StopAndClear(ref m_loopFx);
            CFxManager.GetInstance().PlayLink(this, FX_DEATH, EFxControl.Networked);
        });
        m_summonFx = CFxManager.GetInstance().PlayLink(this, FX_SUMMON, EFxControl.NetworkedWithControl);
        m_loopFx = CFxManager.GetInstance().PlayLink(this, "LoopFX", EFxControl.NetworkedWithControl);
    }

    protected override void OnDisable()
    {
        // Stopping here as well covers an orb that is disabled without exploding.
        StopAndClear(ref m_summonFx);
        StopAndClear(ref m_loopFx);
        base.OnDisable();
    }
}
