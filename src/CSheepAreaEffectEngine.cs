/*
 * Plays a looping summon effect while an area exists and swaps it for a death effect when the
 * timed-destroy event fires. Start stores the summon handle that the callback registered in Awake
 * later stops.
 */
using UnityEngine;

[CEffectSlot(FX_DEATH)]
[CEffectSlot(FX_SUMMON)]
/// AreaEffect with FX.
public class CSheepAreaEffectEngine : CBaseEffectEngine 
{
    public const string FX_SUMMON = "OnSummom";
    public const string FX_DEATH = "OnDeath";

    private CFxOffset m_summonFx;

    public override void Awake()
    {
        base.Awake();

        EventEngine.RegisterCallback(EEvents.ON_TIMED_DESTROY, delegate(EEvents id, object data)
        {
            StopAndClear(ref m_summonFx);
            CFxManager.GetInstance().PlayLink(this, FX_DEATH, EFxControl.Networked);
        });
    }

    public override void Start()
    {
        base.Start();
        m_summonFx = CFxManager.GetInstance().PlayLink(this, FX_SUMMON, EFxControl.NetworkedWithControl);
    }
}
