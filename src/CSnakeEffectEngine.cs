/*
 * Runs a snake's effects from emerging to leaving. On Awake the owning instance plays the emerge
 * cue and starts two looping idle effects, keeping their handles. A proximity song picked by a
 * count replaces the stored song handle. CleanUp stops all three stored effects and runs on both
 * zero life and timed destroy, and the timed destroy also adds a submerge cue. A bite cue follows
 * each attack start.
 */
using System;
using UnityEngine;
using Object = System.Object;

[CEffectSlot("OnEmerge")]
[CEffectSlot("OnSubmerge")]
[CEffectSlot("OnPlayerBite")]
[CEffectSlot("OnIdleTrail")]
[CEffectSlot("FirstProximitySong")]
[CEffectSlot("SecondProximitySong")]
[CEffectSlot("ThirdProximitySong")]
[CEffectSlot("OnIdleJaw")]
public class CSnakeEffectEngine : CEnemyEffectEngine
{
    private CFxOffset m_idleJaw;
    private CFxOffset m_idleTrail;
    private CFxOffset m_proximitySong;

    public override void Awake()
    {
        base.Awake();

        // Only the owner starts these. On other instances m_idleJaw and m_idleTrail stay unset.
        if (CNetwork.IsMine(this))
        {
            CFxManager.GetInstance().PlayLink(this, "OnEmerge", EFxControl.Networked);
            m_idleJaw = PlayLink("OnIdleJaw", EFxControl.NetworkedWithControl);
            m_idleTrail = PlayLink("OnIdleTrail", EFxControl.NetworkedWithControl);
        }

        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE,  new DActorSystemEvent(OnDie));
        Actor.RegisterCallback(EEvents.ON_TIMED_DESTROY,  new DActorSystemEvent(OnSubmerge));

        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, delegate(EEvents id, object data)
        {
            CFxManager.GetInstance().PlayLink(this, "OnPlayerBite", EFxControl.Networked);
        });
    }

    /// <summary>
    /// Maps the count to a song slot: 1 gives the first, 2 the second, and any other value,
    /// including 0, negatives and 3 or more, gives the third.
    /// </summary>
    public void StartProximitySong(int p_count)
    {
        string songId;

        switch (p_count)
        {
            case 1:
                songId = "FirstProximitySong";
                break;
            case 2:
                songId = "SecondProximitySong";
                break;
            default:
                songId = "ThirdProximitySong";
                break;
        }

        // Stops any previous song before storing the new handle, so CleanUp stops the one playing.
        StopAndClear(ref m_proximitySong);
        m_proximitySong = PlayLink(songId, EFxControl.NetworkedWithControl);
    }

    private void OnSubmerge(EEvents id, object data)
    {
        // The loops stop before the submerge cue plays.
        CleanUp();
        CFxManager.GetInstance().PlayLink(this, "OnSubmerge", EFxControl.Networked);
    }

    private void OnDie(EEvents id, Object data)
    {
        CleanUp();
    }

    private void CleanUp()
    {
        StopAndClear(ref m_idleJaw);
        StopAndClear(ref m_idleTrail);
        StopAndClear(ref m_proximitySong);
    }
}
