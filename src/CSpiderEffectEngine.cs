/*
 * Plays a spider's jump, landing, attack and web effects with per-event sound delays. Start
 * registers the jump start, jump impact and attack deploy events. StartAttack and AttackDeploy
 * both branch on the attack type in data. A precise ranged attack gets the web sound at start and
 * the web release effect at deploy. A melee attack gets the attack sound and start effect, then
 * the leg effect at deploy. Other attack types get only base.StartAttack.
 */
using System;
using UnityEngine;
using Object = System.Object;

[CEffectSlot("OnLanding")]
[CEffectSlot("OnWebRelease")]
[CEffectSlot("OnLegAttack")]
[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnJump")]
public class CSpiderEffectEngine : CEnemySpecialEffectEngine
{
    /// <summary>
    /// Delays without an initializer start at 0 unless set in the inspector, so those sounds play
    /// at once by default. Only the hit-taken delay defaults to 0.1.
    /// </summary>
    public float m_soundAttackDelay;
    public float m_soundDeathDelay;
    public float m_soundSpecialAttackDelay;
    public float m_soundJumpDelay;
    public float m_soundHitTakenDelay = 0.1f;

    public override void Start()
    {
        base.Start();

        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_IMPACT, new DActorSystemEvent(JumpImpact));
        Actor.RegisterCallback(EEvents.PHOENIX_JUMP_START, new DActorSystemEvent(JumpStart));
        Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK, new DActorSystemEvent(AttackDeploy));
    }

    protected void AttackDeploy(EEvents p_id, object data)
    {
        if (data is CPreciseRangedAttack)
        {
            CFxManager.GetInstance().PlayLink(this, "OnWebRelease", EFxControl.Networked);
        }
        else if (data is CMeleeAttack)
        {
            CFxManager.GetInstance().PlayLink(this, "OnLegAttack", EFxControl.Networked);
        }
    }

    protected void JumpImpact(EEvents p_id, object data)
    {
        // Jump start and jump impact share m_soundJumpDelay.
        PlaySound(m_soundJumpDelay, "Sounds/Enemies/Spider/JumpImpact");
        CFxManager.GetInstance().PlayLink(this, "OnLanding", EFxControl.Networked);
    }

    protected void JumpStart(EEvents p_id, object data)
    {
        PlaySound(m_soundJumpDelay, "Sounds/Enemies/Spider/Jump");
        CFxManager.GetInstance().PlayLink(this, "OnJump", EFxControl.Networked);
    }

    protected override void HitTaken(EEvents p_id, object data)
    {
        base.HitTaken(p_id, data);
        PlaySound(m_soundHitTakenDelay, "Sounds/Enemies/Spider/HitTaken");
    }

    protected override void Die(EEvents p_id, object data)
    {
        base.Die(p_id, data);
        PlaySound(m_soundDeathDelay, "Sounds/Enemies/Spider/Death");
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);
        
        if (data is CPreciseRangedAttack)
        {
            PlaySound(m_soundSpecialAttackDelay, "Sounds/Enemies/Spider/WebAttack");
        }
        else if (data is CMeleeAttack)
        {
            PlaySound(m_soundAttackDelay, "Sounds/Enemies/Spider/Attack");
            CFxManager.GetInstance().PlayLink(this, "OnStartAttack", EFxControl.Networked);
        }
    }
}
