/*
 * A melee attack that changes its timing and command set while the actor is enraged and strikes
 * twice per deploy during rage; any light hit interrupts it.
 */
using UnityEngine;

public class CBerserkerAttack : CMeleeAttack {

    public GameObject m_enrageCommandHolder;
    public float m_secondHitDelay = 1.0f;
    public float m_enrageCooldown = 1.0f;
    public float m_enrageEndDelay = 1.0f;
    public float m_enrageDeployDelay = 1.0f;

    protected override void Awake() {
        Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, InterruptAttack);
        base.Awake();
    }

    public void InterruptAttack(EEvents p_id, object data) {
        Interrupt();
    }

    protected override void OnUse() {

        // Rage is checked here at use time and again at deploy time, so the two checks can
        // disagree if rage starts or ends in between.
        if (Actor.HasStatus<CStatusRage>()) {
            m_cooldown = m_enrageCooldown;
            m_realDeployDelay = m_enrageDeployDelay;
            m_commandHolder = m_enrageCommandHolder;
            m_endDelay = m_enrageEndDelay;
        }

        base.OnUse();
    }

    protected override void OnDeploy() {
        base.OnDeploy();
        if (Actor.HasStatus<CStatusRage>()) {
            // The second hit reruns the base deploy after m_secondHitDelay seconds.
            CallAsync(m_secondHitDelay, base.OnDeploy);
        }
    }
}
