/*
 * Effect engine for a thrown stone that plays a buffered effect when it starts. When its movement
 * ends or it takes its last hit, it plays a break effect once and stops the initial effect.
 */
using UnityEngine;
[CEffectSlot("Instantiated")]
[CEffectSlot("OnBarrelBreak")]
public class CYettinStoneEffectEngine : CBaseEffectEngine
{
    private CFxOffset m_initialFx;
    /// <summary>
    /// Guards the break effect so that it plays once, even if both end events fire.
    /// </summary>
    private bool m_destroyed;
    public override void Awake()
    {
        base.Awake();
        EventEngine.RegisterCallback(EEvents.QUADRATIC_MOVEMENT_END, OnEnd);
        EventEngine.RegisterCallback(EEvents.INTERACTION_LAST_HIT, OnEnd);
    }
    public override void Start()
    {
        base.Start();
        // The handle is kept so that OnEnd can stop and clear this effect later.
        m_initialFx = PlayLink("Instantiated", EFxControl.NetworkedWithControlBuffered);
    }
    public void OnEnd(EEvents id, object data)
    {
        // Movement end and last hit share this handler; the second call only repeats the stop of
        // the already cleared effect.
        if (!m_destroyed )
        {
            PlayLink("OnBarrelBreak", EFxControl.Networked);
        }
        m_destroyed = true;
        StopAndClear(ref m_initialFx);
    }
}
