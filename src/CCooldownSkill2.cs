/*
 * A cooldown skill built on the timed tool cycle. It locks walking, casting, attacking, grabbing,
 * riding and rolling from begin until end or interrupt, raises start, deploy, end and interrupt
 * events, and refreshes an on-head HUD cooldown. It can also change its cooldown by a share of its
 * starting value while keeping the remaining fraction.
 */
using UnityEngine;

// Special cooldown based skill, not really a ranged attack or an attack
public class CCooldownSkill2 : CClockedBrainTool
{
    protected IRulesSemaphore m_semaphore;
    private float m_baseCooldown;

    protected override void Awake()
    {
        base.Awake();
        // The cooldown as set before any change is kept as the base that later percentage changes
        // scale.
        m_baseCooldown = m_cooldown;
    }

    public virtual void Start()
    {
        m_semaphore = Actor.GetRules().GetSemaphore(new ERules[] { ERules.WALK, ERules.CAST,
            ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL});
    }

    protected override void OnBegin()
    {
        Actor.TriggerEvent(EEvents.ON_START_COOLDOWN_SKILL, this);
        m_semaphore.Lock();
    }

    protected override void OnDeploy()
    {
        Actor.TriggerEvent(EEvents.ON_DEPLOY_COOLDOWN_SKILL, this);
        base.OnDeploy();
    }

    protected override void OnEnd()
    {
        var hud = GetComponentInChildren<CHeadPlayerHUDInstantiator>();
        if (hud) hud.SetCooldownTime(m_cooldown);

        Actor.TriggerEvent(EEvents.ON_END_COOLDOWN_SKILL, this);
        m_semaphore.UnlockIfNotFree();
    }

    protected override void OnInterrupt()
    {
        var hud = GetComponentInChildren<CHeadPlayerHUDInstantiator>();
        if (hud) hud.SetCooldownTime(m_cooldown);

        Actor.TriggerEvent(EEvents.ON_INTERRUPT_COOLDOWN_SKILL, this);
        m_semaphore.UnlockIfNotFree();
    }

    public void ChangeCooldownByPerc(float perc) {
        // The fraction remaining under the old cooldown is taken before the cooldown changes; a
        // working tool reports 1 and an idle one 0.
        float _cooldownPerc = GetCurrentTime() / m_cooldown;
        m_cooldown += m_baseCooldown * perc;
        m_cooldown = Mathf.Max(0, m_cooldown);

        if (m_toolState == EClockedToolState.ON_COOLDOWN) {
            var hud = GetComponentInChildren<CHeadPlayerHUDInstantiator>();
            if (hud) hud.SetCooldownTime(m_cooldown * _cooldownPerc);
            // Example with a base of 10 and 5 s left: the fraction is 0.5, perc -0.2 makes the
            // cooldown 8, and the restart waits 8 × 0.5 = 4 s times the attack speed.
            Reset(_cooldownPerc);
        }
    }
}
