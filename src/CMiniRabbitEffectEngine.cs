/*
 * Manages a mini rabbit's effects from actor events. Each controllable effect is tracked in its
 * own field so the matching exit or death handler can stop it. Status entry and exit are paired by
 * status type: aggression toggles drive the taunt effect, ice stuns drive the freeze effect plus a
 * timed background tint, and other stuns drive the stun effect. A push exit stops the Minocow push
 * effect that its own event started. On the owning peer, a coroutine also starts the taunt effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[CEffectSlot("ExplodeOnAttack")]
[CEffectSlot("OnFreezed")]
[CEffectSlot("OnTaunt")]
[CEffectSlot("OnDeath")]
[CEffectSlot("OnMinocowPush")]
[CEffectSlot("OnStunned")]
public class CMiniRabbitEffectEngine : CBaseEffectEngine
{
    private CFxOffset m_rabbitTaunt;

    private CFxOffset m_minoPush;

    private CFxOffset m_tauntedFx;

    private CFxOffset m_freezeFx;

    private CFxOffset m_stunFx;

    public Color m_slowColor = Color.gray;

    public override void Start()
    {
        base.Start();
        // Only the owning peer runs the taunt coroutine.
        if (CNetwork.IsMine(this))
        {
            StartCoroutine("Taunt");
        }
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, ExplodeOnAttack);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, Die);
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, StatusEnter);
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, StatusRemoval);
        Actor.RegisterCallback(EEvents.MINOCOW_PUSH, (EEvents id, object data) =>
        {
            m_minoPush = CFxManager.GetInstance().PlayLink(this, "OnMinocowPush", EFxControl.NetworkedWithControl);
        });
    }
    private IEnumerator Taunt()
    {
        // Retries every 0.5 seconds while PlayLink returns null. For example, a null first result
        // followed by a handle on the second try ends the coroutine after about 0.5 seconds.
        while (true)
        {
            if (m_rabbitTaunt == null)
            {
                m_rabbitTaunt = CFxManager.GetInstance().PlayLink(this, "OnTaunt", EFxControl.NetworkedWithControl);
                yield return new WaitForSeconds(0.5f);
                continue;
            }
            break;
        }
    }

    protected void Die(EEvents p_id, object data)
    {
        // Only the startup taunt handle is cleared on death; the status effect fields are not
        // touched here.
        StopAndClear(ref m_rabbitTaunt);
        CFxManager.GetInstance().PlayLink(this, "OnDeath", EFxControl.Networked);
    }

    private void ExplodeOnAttack(EEvents p_id, object data)
    {
        CFxManager.GetInstance().PlayLink(this, "ExplodeOnAttack", EFxControl.Networked);
    }

    protected void StatusEnter(EEvents id, object data)
    {
        if (data == null)
        {
            return;
        }
        if (data is CStatusToggleAggression)
        {
            StopAndClear(ref m_tauntedFx);
            m_tauntedFx = CFxManager.GetInstance().PlayLink(this, "OnTaunt", EFxControl.NetworkedWithControl);
            return;
        }
        if (!(data is CStunnedStatus))
        {
            return;
        }
        CStunnedStatus cstunnedStatus = (CStunnedStatus)data;
        if (cstunnedStatus.m_stunType == EDamageType.ICE)
        {
            StopAndClear(ref m_freezeFx);
            // The tint lasts for the stun's remaining time, which is read once on entry.
            SetBackgroundColor(m_slowColor, cstunnedStatus.GetTimeLeft());
            m_freezeFx = CFxManager.GetInstance().PlayLink(this, "OnFreezed", EFxControl.NetworkedWithControl);
            return;
        }
        // Any stun type other than ICE uses the generic stun effect.
        StopAndClear(ref m_stunFx);
        m_stunFx = CFxManager.GetInstance().PlayLink(this, "OnStunned", EFxControl.NetworkedWithControl);
    }

    protected void StatusRemoval(EEvents id, object data)
    {
        // A push exit stops the handle set by the MINOCOW_PUSH callback; if that event never
        // fired, the field holds nothing to stop.
        if (data is CStatusPush)
        {
            StopAndClear(ref m_minoPush);
            return;
        }
        if (data is CStatusToggleAggression)
        {
            StopAndClear(ref m_tauntedFx);
            return;
        }
        if (!(data is CStunnedStatus))
        {
            return;
        }

        CStunnedStatus cstunnedStatus = (CStunnedStatus)data;
        if (cstunnedStatus.m_stunType == EDamageType.ICE)
        {
            StopAndClear(ref m_freezeFx);
        }
        else
        {
            StopAndClear(ref m_stunFx);
        }
    }
}
