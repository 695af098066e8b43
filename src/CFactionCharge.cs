/*
 * Minocow super skill that pushes nearby living allies and then charges the caster forward.
 * OnBegin locks the movement rules and the attack rules. OnUse turns to the mouse and stops the
 * actor. OnDeploy pushes each living faction ally within m_range other than the caster, releases
 * the movement lock, turns on the hit collider and pushes the caster along its forward direction.
 * OnEnd and OnInterrupt turn the collider off and release the attack lock. The gizmos draw the
 * predicted length of the slide.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using ActorMouseHelper;

public class CFactionCharge : CMinocowTool 
{
    public float m_range;
    public bool m_debugGizmos;

    public Color m_gizmosColor;
    public Color m_gizmosRulerTenthsOfSecondColor = Color.red;
    public Color m_gizmosRulerHalfSecondColor = Color.yellow;
    public Color m_gizmosRulerSecondColor = Color.white;

    /// <summary>
    /// m_moveSem covers MOVE, WALK and TURN and is released at deploy. m_attSem covers CAST and
    /// ATTACK and is held until OnEnd or OnInterrupt.
    /// </summary>
    protected IRulesSemaphore m_moveSem;
    protected IRulesSemaphore m_attSem;

    /// <summary>
    /// Starting speed of the push. m_friction is its constant deceleration, and together they set
    /// the slide length computed in GetRange.
    /// </summary>
    public float m_power = 1;
    public float m_friction = 1;
    public bool m_propagate = true;

    public GameObject m_HitCollider;

    protected override void Awake()
    {
        base.Awake();
        m_moveSem = Actor.GetSemaphore(new ERules[] { ERules.MOVE, ERules.WALK, ERules.TURN });
        m_attSem = Actor.GetSemaphore(new ERules[] { ERules.CAST, ERules.ATTACK });
        TurnHitCollider(false);
    }

    protected override void OnUse()
    {
        this.InstantTurnToMouse();
        Actor.StopMoving();
    }

    protected override void OnDeploy()
    {
        Actor.TriggerEvent(EEvents.ON_DEPLOY_SUPER_SKILL, this);
        IFaction faction = Actor.GetFaction();
        IList<CActor> allies = faction.GetAllIAidInRange(transform.position, m_range);

        foreach(var a in allies)
        {
            // The caster is skipped here because it is pushed on its own after the allies.
            if (a != Actor && !a.IsDead())
            {
                a.ExternalExecute(new CPushCmd(Actor, m_power, m_friction, EPushHitType.INTERACT, false, m_propagate, 0, false));
                a.TriggerEvent(EEvents.MINOCOW_PUSH);
            }
        }

        // Movement rules are released at deploy, while casting and attacking stay locked until the
        // skill ends or is interrupted.
        m_moveSem.Unlock();

        TurnHitCollider(true);
        if (m_debugGizmos)
        {
            // In debug mode this draws a cross at the predicted end of the charge that stays
            // visible for m_endDelay seconds.
            Debug.DrawLine(transform.position + transform.forward * GetRange() - transform.right, transform.position + transform.forward * GetRange() + transform.right, m_gizmosColor, m_endDelay);
            Debug.DrawLine(transform.position + transform.forward * GetRange() - transform.forward, transform.position + transform.forward * GetRange() + transform.forward, m_gizmosColor, m_endDelay);
        }
        Actor.Push(Actor.transform.forward, m_power, m_friction, false, m_propagate);

    }

    private void OnDrawGizmos()
    {
        if (m_debugGizmos)
        {
            Gizmos.color = m_gizmosColor;
            Gizmos.DrawLine(transform.position, transform.position + transform.forward * GetRange());
            Gizmos.DrawLine(transform.position - transform.right, transform.position + transform.right);

            Gizmos.DrawLine(transform.position + transform.forward * GetRange() - transform.right,
                transform.position + transform.forward * GetRange() + transform.right);

            float distTrav =  0;
            var timerStep = 0.1f;
            Gizmos.color = m_gizmosRulerTenthsOfSecondColor;
            // Draws a tick every 0.1 s at distance power*t - friction*t*t/2, until the stop time
            // power/friction. With power 10 and friction 5, the ticks stop just before t = 2,
            // where the distance reaches 10, which equals GetRange.
            for (var timer = 0f; timer * m_friction < m_power; timer += timerStep)
            {
                distTrav = m_power * timer - timer * m_friction * timer / 2;
                Gizmos.DrawLine(transform.position + transform.forward * distTrav - transform.right,
                    transform.position + transform.forward * distTrav + transform.right);
            }
            distTrav = 0;
            timerStep = 0.5f;
            Gizmos.color = m_gizmosRulerHalfSecondColor;
            for (var timer = 0f; timer * m_friction < m_power; timer += timerStep)
            {
                distTrav = m_power * timer - timer * m_friction * timer / 2;
                Gizmos.DrawLine(transform.position + transform.forward * distTrav - transform.right,
                    transform.position + transform.forward * distTrav + transform.right);
            }
            distTrav = 0;
            timerStep = 1f;
            Gizmos.color = m_gizmosRulerSecondColor;
            for (var timer = 0f; timer * m_friction < m_power; timer += timerStep)
            {
                distTrav = m_power * timer - timer * m_friction * timer / 2;
                Gizmos.DrawLine(transform.position + transform.forward * distTrav - transform.right,
                    transform.position + transform.forward * distTrav + transform.right);
            }

            Gizmos.color = m_gizmosColor;
            float y_angle = 5f;
            // Draws the ally push radius m_range as a circle made of 5 degree segments, 72
            // segments in all.
            for (float y = 0; y < 360; y += y_angle)
            {
                Gizmos.DrawLine(transform.position + Quaternion.Euler(0, y, 0) * transform.forward * m_range,
                    transform.position + Quaternion.Euler(0, Mathf.Min(y + y_angle, 360), 0) * transform.forward * m_range);
            }
        }
    }

    public float GetRange()
    {
        // Stopping distance under constant deceleration: the time is power/friction and the
        // distance is power*time/2. With power 10 and friction 5, the time is 2 and the range is
        // 10.
        var time = m_power / m_friction;
        return m_power * time / 2;
    }

    protected override void OnBegin()
    {
        m_moveSem.Lock();
        m_attSem.Lock();
        Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
    }

    protected override void OnInterrupt()
    {
        // OnDeploy may already have released the move lock, so it is unlocked only if still held.
        // The attack lock has been held since OnBegin.
        if(!m_moveSem.IsFree())
        {
            m_moveSem.Unlock();
        }
        Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
        TurnHitCollider(false);
        m_attSem.Unlock();
    }

    /// <summary>
    /// The move lock is not touched here because OnDeploy already released it.
    /// </summary>
    protected override void OnEnd()
    {
        Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
        TurnHitCollider(false);
        m_attSem.Unlock();
    }

    /// <summary>
    /// Does nothing when no hit collider is set. Otherwise it toggles the collider and calls
    /// ClearHitted on its CInteractOnCollison, which that object must have.
    /// </summary>
    protected void TurnHitCollider(bool on)
    {
        if (m_HitCollider != null)
        {
            m_HitCollider.SetActive(on);
            m_HitCollider.GetComponent<CInteractOnCollison>().ClearHitted();
        }
    }
}
