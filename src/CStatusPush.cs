/*
 * Drives a knockback: entry adds the full push to the actor's motor, each tick bleeds some off by
 * friction, and exit removes what is left, so the net vector added to the motor returns to zero.
 * While moving it can pass the push to actors ahead and damage them once each, and it drops all
 * remaining push when a wall lies ahead within range. Ride, walk, attack, cast, turn and roll stay
 * locked throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CStatusPush : CBaseStatus, IClockedStatus
{
    /// <summary>
    /// Half-angle in degrees of the front and back cones used by the target test.
    /// </summary>
    const float m_behindAngle = 60f;
    const float m_interactRadius = 3f;
    const float m_stopRadius = 4f;

    protected float m_power;
    protected float m_friction;
    protected Vector3 m_direction;

    /// <summary>
    /// Push not yet bled off; it is also the priority and the power handed on by propagation.
    /// </summary>
    protected float m_remainingPower;
    /// <summary>
    /// When true the actor is turned to face against the push, so it is knocked backward.
    /// </summary>
    protected bool m_backward;
    protected bool m_canPropagate;
	
    protected bool m_stopOnHit;
    protected bool m_invencible;
    protected int m_damageOnColision;

    protected CBaseMotorEngine m_motorEngine;

    /// <summary>
    /// Objects this push has pushed or been pushed by, so two actors do not push each other back
    /// and forth.
    /// </summary>
    protected ArrayList m_propagated;
    protected ArrayList m_damaged;
    protected LayerMask m_interactLayers;
    protected LayerMask m_stopLayers;

	protected IRulesSemaphore m_rules;
	
    public CStatusPush(CActor p_actor, Vector3 p_direction, float p_power, float p_friction, LayerMask interactLayer, LayerMask stopLayer)
        : this(p_actor, p_direction, p_power, p_friction, interactLayer, stopLayer, true, true, 0, false)
    {
    }

    public CStatusPush(CActor p_actor, Vector3 p_direction, float p_power, float p_friction, LayerMask interactLayer, LayerMask stopLayer, bool backward, bool propagate, int damageOnColision, bool stopOnHit)
        : base(p_actor, false, true)
    {
        m_motorEngine = p_actor.GetComponent<CBaseMotorEngine>();
        m_direction = p_direction.normalized;
        m_stopOnHit = stopOnHit;
        m_damageOnColision = damageOnColision;
        m_canPropagate = propagate;
        m_backward = backward;
		
		m_actor.ForceInstanteTurnTo(TurnDirection());
		
        m_power = p_power;
        m_friction = p_friction;
        m_interactLayers = interactLayer;
        m_stopLayers = stopLayer;

        m_propagated = new ArrayList();
        m_damaged = new ArrayList();

		m_rules = p_actor.GetSemaphore(ERules.RIDE, ERules.WALK, ERules.ATTACK, ERules.CAST, ERules.TURN, ERules.ROLL);
    }
    public override void OnEnterFocus()
    {
		m_rules.Lock();
		
		CRollTool rollTool = m_actor.GetComponent<CRollTool>();
		if (rollTool != null && rollTool.IsOnCourse())
			rollTool.Interrupt();

        m_remainingPower = m_power;

        // Without a motor the push is marked done at once and adds nothing.
        if (m_motorEngine == null)
            SetDone(true);
        else
            m_motorEngine.AddMoveVector(GetDirection() * m_power);
    }
    public override void OnExitFocus()
    {
        // Removes only what friction has not taken; example: power 20 with 14 bled off removes the
        // last 6.
        if (m_remainingPower > 0 && m_motorEngine != null)
            m_motorEngine.AddMoveVector(-m_remainingPower * GetDirection());

        m_rules.Unlock();
    }

    Vector3 GetDirection()
    {
        return m_direction;
    }

    Vector3 TurnDirection()
    {
        return m_backward ? -m_direction : m_direction;
    }

    public void Tick()
    {
        // A wall ahead cancels all remaining push in one step, which also makes the status done.
        if (TestWallCollision())
        {
            m_motorEngine.AddMoveVector(-m_remainingPower * GetDirection());
            m_remainingPower = 0f;
            return;
        }

        // Capped so remaining power never goes negative; example: remaining 20, friction 10, frame
        // 0.1 s takes 1 and leaves 19.
        float mod = Mathf.Min(m_remainingPower, m_friction * Time.deltaTime);

        if (m_motorEngine != null)
            m_motorEngine.AddMoveVector(-mod * GetDirection());

        m_remainingPower -= mod;

        if (m_canPropagate)
            Propagation();

        if (m_damageOnColision > 0)
            ColisionDamage();
    }

    void ColisionDamage()
    {
        IFaction f = m_actor.GetFaction();

        IList<CActor> hits = f.GetAllIHitInRange(m_actor.transform.position, m_interactRadius);

        IFaction playerTargets;
        CFactions.GetInstance().GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargets);

        IFaction barrels;
        CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);

        IFaction frogysFaction;
        CFactions.GetInstance().GetFaction("Frog", out frogysFaction);

        foreach (CActor hit in hits)
        {
            if (hit == m_actor || m_damaged.Contains(hit.gameObject))
                continue;

            if (!TestPropagationCollision(hit.collider))
                continue;

            // Actors in the player-target, barrel and Frog factions are never damaged by
            // collision.
            if(hit.GetFaction() != playerTargets && hit.GetFaction() != barrels && hit.GetFaction() != frogysFaction)
            {
                CHitInflictInfo hiInfo = new CHitInflictInfo(0, 0, 0, 1);

                hit.ExternalExecute(new CDamageCmd(m_actor, m_damageOnColision, hiInfo, EDamageType.NORMAL));
                m_damaged.Add(hit.gameObject);

                if (m_stopOnHit)
                    m_actor.RemoveThisStatusOnly(this);
            }
        }
    }
    void Propagation()
    {
        Collider[] affectedColliders = Physics.OverlapSphere(m_actor.transform.position, m_interactRadius, m_interactLayers.value);

        foreach (Collider target in affectedColliders)
        {
            if (target.gameObject == m_actor.gameObject || m_propagated.Contains(target.gameObject))
                continue;

            if (!TestPropagationCollision(target))
                continue;

            CActor targetPropagation = target.GetComponent<CActor>();

            if (targetPropagation != null && !targetPropagation.HasStatus<CStatusPush>())
            {
                // The target gets a new push with the remaining power and the same options, so a
                // chain weakens as power bleeds off.
                targetPropagation.ExternalExecute(new CPushCmd(m_actor, m_remainingPower, m_friction, EPushHitType.INTERACT, m_backward, m_canPropagate, m_damageOnColision, m_stopOnHit));

                // A stun on the pusher is copied to the target for the pusher's remaining stun
                // time.
                if (m_actor.HasStatus<CStunnedStatus>() && !targetPropagation.HasStatus<CStunnedStatus>())
                {
                    targetPropagation.ExternalExecute(new CStunCmd(m_actor, false, m_actor.GetStatus<CStunnedStatus>().GetTimeLeft(), false, EDamageType.NORMAL));
                }

                CStatusPush pushOfPropagation = targetPropagation.GetStatus<CStatusPush>();

                //if external execute on propagation has transfered the status to the next object, set a collider on this status
                if (pushOfPropagation != null)
                {
                    // Recording the pusher on the target's push keeps the target from propagating
                    // back into it.
                    pushOfPropagation.AddHittedCollider(m_actor.gameObject);
                }

                AddHittedCollider(target.gameObject);
            }
        }
    }
    bool TestPropagationCollision(Collider target)
    {
        // A target 30° off the direction passes the angle test and a 0.2 step along the direction
        // brings the actor closer, so it passes; one 160° off passes the back cone but the step
        // moves away, so it fails.
        float angle = Vector3.Angle(target.transform.position - m_actor.transform.position, GetDirection());

        if (180 - angle < m_behindAngle || angle < m_behindAngle)
            return Vector3.Distance(m_actor.transform.position, target.transform.position) > Vector3.Distance(m_actor.transform.position + GetDirection() * .2f, target.transform.position);

        return false;
    }
    bool TestWallCollision()
    {
        RaycastHit hit;
        Physics.Raycast(m_actor.transform.position, GetDirection(), out hit, m_stopRadius, CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue());

        // A raycast that misses leaves the hit point at zero, so any other point counts as a wall
        // within range.
        return hit.point != Vector3.zero;
    }

    public void AddHittedCollider(GameObject go)
    {
        m_propagated.Add(go);
    }
    public override bool IsDone()
    {
        // The push ends once less than 3 units of power remain, not at zero.
        return m_remainingPower < 3f;
    }
    public override float GetPriority()
    {
        return m_remainingPower;
    }
}
