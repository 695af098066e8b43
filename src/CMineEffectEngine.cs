/*
 * Drives a mine's effects over its life. At Start it plays the summon effect and the drop sound,
 * starts a lifetime effect on the server only, and schedules a beep that reschedules itself.
 * Activation stops the beeping and plays the trigger sound. Disabling the component during play
 * ends the remaining effects and plays the explosion sound and the destroy effect.
 */
using UnityEngine;

[CEffectSlot("OnSummon")]
[CEffectSlot("LifeTimeFx")]
[CEffectSlot("OnDestroy")]
public class CMineEffectEngine : CBaseEffectEngine
{
    public float m_beepDelay = 1f;

    public float m_beepLoopDelay = 1f;

    private bool m_stopBeep;

    private CFxOffset m_loopFx;

    private CFxOffset m_soundLoopFx;

    public override void Start()
    {
        base.Start();
        CFxManager.GetInstance().PlayLink(this, "OnSummon", EFxControl.Networked);
        if (CNetwork.IsServer())
        {
            m_loopFx = CFxManager.GetInstance().PlayLink(this, "LifeTimeFx", EFxControl.LocalOnly);
        }
        PlaySound("Sounds/DM/Spells/MinesDrop");
        // With both delays at their default of 1, the first beep sounds 1 second after Start and
        // then once per second until activation.
        Invoke("InitBeep", m_beepDelay);
        EventEngine.RegisterCallback(EEvents.TRAP_ACTIVATED, Activate);
    }

    protected void InitBeep()
    {
        // Checked before rescheduling, so once Activate sets the flag the Invoke chain ends at the
        // next call.
        if (m_stopBeep)
        {
            return;
        }

        if (m_soundLoopFx != null)
        {
            m_soundLoopFx.Stop();
        }
        m_soundLoopFx = PlaySound("Sounds/DM/Spells/MinesBeep");
        Invoke("InitBeep", m_beepLoopDelay);
    }

    private void Activate(EEvents id, object data)
    {
        m_stopBeep = true;
        if (m_soundLoopFx != null)
        {
            m_soundLoopFx.Stop();
        }
        PlaySound("Sounds/DM/Spells/MinesTrigger");
    }

    protected override void OnDisable()
    {
        // Application.isPlaying is false outside play mode, where the explosion sound and effect
        // are skipped.
        if (Application.isPlaying)
        {
            if (m_loopFx != null)
            {
                m_loopFx.Stop();
            }
            if (m_soundLoopFx != null)
            {
                m_soundLoopFx.Stop();
            }
            PlaySound("Sounds/DM/Spells/MinesExplosion");
            CFxManager.GetInstance().PlayLink(this, "OnDestroy", EFxControl.Networked);
        }
        base.OnDisable();
    }
}
