/*
 * Drives the mini-boss's sounds and effect slots from actor events. Skill handlers choose a sound
 * path and slots by the type of the skill object passed as event data. Walking runs a footstep
 * loop that reschedules itself while m_isWalking is set, and stopping cancels the pending step.
 * Each delay field is the offset for one sound, passed to PlaySound.
 */
using UnityEngine;

[CEffectSlot("OnStartCharge")]
[CEffectSlot("OnAttackDeploy")]
[CEffectSlot("OnStartPush")]
[CEffectSlot("OnSpawnCreep")]
[CEffectSlot("OnSummon")]
[CEffectSlot("OnMilkAttack4")]
[CEffectSlot("OnMilkAttack3")]
[CEffectSlot("OnHit2")]
[CEffectSlot("OnCharge")]
[CEffectSlot("OnMilkAttack1")]
[CEffectSlot("OnStartAttack")]
[CEffectSlot("OnMilkAttack2")]
[CEffectSlot("OnPush")]
public class CMinocowEffectEngine : CEnemyMiniBossEffectEngine
{
    /// <summary>
    /// Seconds between footsteps, and also before the first one. At 0.3, a two-second walk plays
    /// steps at 0.3, 0.6 … 1.8, six in all, before the stop cancels the next.
    /// </summary>
    public float m_stepDelay = .3f;

    public float m_soundHitTakenDelay, m_soundDeathDelay, m_soundTauntDelay, m_soundAttackDelay,
    m_soundGroupChargeDelay, m_soundMilkShowerDelay, m_soundMonsterPushDelay, m_soundMonsterSummonDelay;


    public override void Awake()
    {
        base.Awake();

        Actor.RegisterCallback(EEvents.ON_START_SUPER_SKILL, StartSkill);
        Actor.RegisterCallback(EEvents.ON_DEPLOY_SUPER_SKILL, DeploySkill);
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, StartAttack);
        // Only the area stun cooldown skill plays the deploy effect; other cooldown skills pass
        // silently.
        Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, (id, data) =>
            {
                if (data is CAreaStunTool)
                    CFxManager.GetInstance().PlayLink(this, "OnAttackDeploy");
            });

        Actor.RegisterCallback(EEvents.ON_START_MOVING, OnStartWalkingCallback);
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, OnStopWalkingCallback);
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, (id, data) =>
            {
            });
    }

    protected void OnStartWalkingCallback(EEvents p_id, object data)
    {
        m_isWalking = true;
        m_lastFootstep = CallAsync(m_stepDelay, IgniteFootSteps);
    }

    protected void OnStopWalkingCallback(EEvents p_id, object data)
    {
        m_isWalking = false;
        if (m_lastFootstep != null)
            m_lastFootstep.Cancel();
    }

    bool m_isWalking;

    /// <summary>
    /// Holds the most recent pending footstep. Each reschedule replaces it, so cancelling it stops
    /// the chain.
    /// </summary>
    CCriticalComponent.CAsyncOpBundle m_lastFootstep;

    public void IgniteFootSteps()
    {
        // The flag also ends the chain if a step still fires after walking has stopped.
        if (m_isWalking)
        {
            PlaySound(0, "Sounds/Enemies/Minocow/Footsteps");
            m_lastFootstep = CallAsync(m_stepDelay, IgniteFootSteps);
        }
    }

    protected override void StartAttack(EEvents id, object data)
    {
        base.StartAttack(id, data);

        PlaySound(m_soundAttackDelay, "Sounds/Enemies/Minocow/Attack");
        CFxManager.GetInstance().PlayLink(this, "OnStartAttack");
    }

    protected void StartSkill(EEvents p_id, object data)
    {
        // The skill's type picks the cue. The milk shower fires four slots at once, creep spawn
        // gets a sound but no start effect, and unlisted skill types do nothing.
        if (data is CFactionCharge)
        {
            PlaySound(m_soundGroupChargeDelay, "Sounds/Enemies/Minocow/GroupCharge");
            CFxManager.GetInstance().PlayLink(this, "OnStartCharge");
        }
        else if (data is CMilkAttack)
        {
            PlaySound(m_soundMilkShowerDelay, "Sounds/Enemies/Minocow/MilkShower");
            CFxManager.GetInstance().PlayLink(this, "OnMilkAttack1");
            CFxManager.GetInstance().PlayLink(this, "OnMilkAttack2");
            CFxManager.GetInstance().PlayLink(this, "OnMilkAttack3");
            CFxManager.GetInstance().PlayLink(this, "OnMilkAttack4");
        }
        else if (data is CCreepToss)
        {
            PlaySound(m_soundMonsterPushDelay, "Sounds/Enemies/Minocow/MonsterPush");
            CFxManager.GetInstance().PlayLink(this, "OnStartPush");
        }
        else if (data is CSkillSpawnCreep)
            PlaySound(m_soundMonsterSummonDelay, "Sounds/Enemies/Minocow/MonsterSummon");
    }

    /// <summary>
    /// Mirrors StartSkill's type dispatch, but the milk attack has no deploy effect; all its
    /// effects play at start.
    /// </summary>
    protected void DeploySkill(EEvents p_id, object data)
    {
        if (data is CFactionCharge)
            CFxManager.GetInstance().PlayLink(this, "OnCharge");
        else if (data is CCreepToss)
            CFxManager.GetInstance().PlayLink(this, "OnPush");
        else if (data is CSkillSpawnCreep)
            CFxManager.GetInstance().PlayLink(this, "OnSpawnCreep");
    }

    protected override void SpecificHitTaken(EDamageType type, bool critical)
    {
        base.SpecificHitTaken(type, critical);
        // Only non-critical normal hits add this effect; other hits get just the base reaction.
        switch (type)
        {
            case EDamageType.NORMAL:
                if (!critical)
                {
                    CFxManager.GetInstance().PlayLink(this, "OnHit2");
                }
                break;
            default:
                break;
        }
    }

    protected override void Die(EEvents p_id, object data)
    {
        base.Die(p_id, data);
        PlaySound(m_soundDeathDelay, "Sounds/Enemies/Minocow/Death");
    }
}
