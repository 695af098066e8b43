/*
 * A cooldown skill in which the caster charges forward and sends nearby allies along. OnBegin
 * turns the caster to the mouse, grants invincibility for the wind-up and charge, and locks
 * turning. OnDeploy pushes and protects each living ally in m_propagationRange and gives the
 * caster a damage bonus per ally. It then releases turning, enables the hit collider and pushes
 * the caster forward. End or interrupt disable the collider and release turning, and OnDrawGizmos
 * draws the predicted charge length and the ally radius.
 */
using System.Collections.Generic;
using ActorMouseHelper;
using UnityEngine;

public class CSkillTeamCharge : CCooldownSkill2
{
    public float m_power = 1f;
    public float m_friction = 1f;
    /// <summary>
    /// Added once for each ally that joins: three allies give the caster 3 × 20 = 60 damage bonus
    /// for m_endDelay.
    /// </summary>
    public int m_damageBonusPerHero = 20;
    public bool m_propagate = true;

    public float m_propagationRange;

    public bool m_debugGizmos;
    public Color m_gizmosColor;
    public Color m_gizmosRulerTenthsOfSecondColor = Color.red;
    public Color m_gizmosRulerHalfSecondColor = Color.yellow;
    public Color m_gizmosRulerSecondColor = Color.white;

    public GameObject m_HitCollider;

    protected IRulesSemaphore m_turnSem;

    public CSkillTeamCharge()
    {
    }

    protected override void Awake()
    {
        base.Awake();
        m_turnSem = Actor.GetSemaphore(new ERules[] { ERules.TURN });
        // The hit collider starts off and is on only between deploy and end or interrupt.
        TurnHitCollider(false);
    }

    protected override void OnUse()
    {
    }

    protected override void OnDeploy()
    {
        IFaction faction = Actor.GetFaction();
        IList<CActor> actors = faction.GetAllIAidInRange(transform.position, m_propagationRange);
        int heroCount = 0;

        foreach (CActor a in actors)
        {
            // The caster and dead actors are left out; only actors counted here feed the damage
            // bonus.
            if (a != Actor && !a.IsDead())
            {
                // Allies are pushed with the caster's own power and friction using the INTERACT
                // hit type, and stay invulnerable 0.3 s past m_endDelay.
                a.ExternalExecute(new CPushCmd(this.Actor, m_power, m_friction, EPushHitType.INTERACT, false, m_propagate, 0, false));
                a.ExternalExecute(new CInvulnerableStatusCmd(this.Actor, m_endDelay + 0.3f, false));
                ++heroCount;
            }
        }

        Actor.AddStatus(new CStatusDamageBonus(this.Actor, m_endDelay, false, heroCount * m_damageBonusPerHero));
        m_turnSem.Unlock();
        TurnHitCollider(true);

        if (m_debugGizmos)
        {
            Debug.DrawLine(transform.position + transform.forward * GetRange() - transform.right, transform.position + transform.forward * GetRange() + transform.right, m_gizmosColor, m_endDelay);
            Debug.DrawLine(transform.position + transform.forward * GetRange() - transform.forward, transform.position + transform.forward * GetRange() + transform.forward, m_gizmosColor, m_endDelay);
        }

        // The caster's own push comes last, after allies are launched and the hit collider is
        // armed.
        Actor.Push(Actor.transform.forward, m_power, m_friction, false, m_propagate);
    }

    void OnDrawGizmos()
    {
        if (m_debugGizmos)
        {
            // Effective length
            Gizmos.color = m_gizmosColor;
            Gizmos.DrawLine(transform.position, transform.position + transform.forward * GetRange());
            Gizmos.DrawLine(transform.position - transform.right, transform.position + transform.right);
            Gizmos.DrawLine(transform.position + transform.forward * GetRange() - transform.right, transform.position + transform.forward * GetRange() + transform.right);

            // 'Ruler'
            float t = 0f;
            float dist = 0.1f;
            Gizmos.color = m_gizmosRulerTenthsOfSecondColor;
            // Treating i as time, each ruler mark is the distance from a start speed of m_power
            // slowed by m_friction per second: power·i − friction·i²/2. Marks are drawn until the
            // speed reaches zero. With power 10 and friction 5, the 1 s mark sits at 7.5 and the
            // marks stop before 2 s.
            for (float i = 0; i * m_friction < m_power; i += dist)
            {
                t = (m_power * i) - (i * m_friction * i) / 2;
                Gizmos.DrawLine(transform.position + transform.forward * t - transform.right, transform.position + transform.forward * t + transform.right);
            }
            t = 0f;
            dist = 0.5f;
            Gizmos.color = m_gizmosRulerHalfSecondColor;
            for (float i = 0; i * m_friction < m_power; i += dist)
            {
                t = (m_power * i) - (i * m_friction * i) / 2;
                Gizmos.DrawLine(transform.position + transform.forward * t - transform.right, transform.position + transform.forward * t + transform.right);
            }
            t = 0f;
            dist = 1.0f;
            Gizmos.color = m_gizmosRulerSecondColor;
            for (float i = 0; i * m_friction < m_power; i += dist)
            {
                t = (m_power * i) - (i * m_friction * i) / 2;
                Gizmos.DrawLine(transform.position + transform.forward * t - transform.right, transform.position + transform.forward * t + transform.right);
            }

            // Circular propagation
            Gizmos.color = m_gizmosColor;
            float angle = 5f;
            // 72 segments of 5° approximate the propagation circle around the caster.
            for (float i = 0; i < 360; i += angle)
            {
                Gizmos.DrawLine(transform.position + Quaternion.Euler(0, i, 0) * transform.forward * m_propagationRange, transform.position + Quaternion.Euler(0, Mathf.Min(i + angle, 360), 0) * transform.forward * m_propagationRange);
            }
        }
    }

    public float GetRange()
    {
        // Stopping distance under constant slowing: time to stop is power / friction, and the
        // distance is half of power times that time. Power 10 and friction 5 give 2 and 10.
        // Expects m_friction above zero.
        float time = m_power / m_friction;
        return m_power * time / 2.0f; ;
    }

    protected override void OnBegin()
    {
        // Facing is set before base.OnBegin runs.
        this.InstantTurnToMouse();
        base.OnBegin();
        // Invincibility covers m_realDeployDelay plus m_endDelay plus 0.3 s, spanning the wind-up,
        // the charge and a short margin.
        Actor.AddStatus(new CStatusInvincible(Actor, m_endDelay + m_realDeployDelay + 0.3f));
        // Turning is locked whatever controls the actor.
        m_turnSem.Lock();
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();
        TurnHitCollider(false);
        m_turnSem.Unlock();
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        TurnHitCollider(false);
        m_turnSem.Unlock();
    }

    protected void TurnHitCollider(bool on)
    {
        if (this.m_HitCollider != null)
        {
            this.m_HitCollider.active = on;
            // Every toggle clears the collider's hit list, so each charge can hit the same targets
            // again. Nothing happens when no collider is assigned.
            this.m_HitCollider.GetComponent<CInteractOnCollison>().ClearHitted();
        }
    }
}
