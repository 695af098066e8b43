/*
 * A toss skill that turns the actor to the mouse on use and, on deploy, pushes every living ally
 * and enemy in a forward cone. Targets come from the faction's ally and hit lists within
 * m_rangeDistance and are kept when their direction lies within half of m_rangeAngle of the
 * facing. The rules semaphore is locked on begin and released on end or interrupt, each step
 * raising the super skill events. HasPartnerOnRange runs the same cone test on allies only, and
 * the gizmos sketch the cone and where pushed targets are expected to end up.
 */
using UnityEngine;
using ActorMouseHelper;

public class CCreepToss : CMinocowTool
{
    public float m_power;
    public float m_friction;
    public float m_rangeDistance;
    public float m_rangeAngle;
    public int m_damageOnColision;
    protected IRulesSemaphore m_sem;
    public bool m_debugGizmos;
    public Color m_gizmosColor = Color.black;
    public bool m_preciseEnd = false;

    protected override void Awake()
    {
        base.Awake();

        m_sem = Actor.GetSemaphore(new ERules[] { ERules.MOVE, ERules.CAST, ERules.ATTACK, ERules.WALK, ERules.TURN });
    }

    protected override void OnUse()
    {
        this.InstantTurnToMouse();
    }

    protected override void OnDeploy()
    {
        var faction = Actor.GetFaction();
        var aff = faction.GetAllIAidInRange(transform.position, m_rangeDistance);
        // Hit targets are appended to the returned ally list so that one loop handles both.
        faction.GetAllIHitInRange(transform.position, m_rangeDistance).ForEach(a => aff.Add(a));

        Actor.TriggerEvent(EEvents.ON_DEPLOY_SUPER_SKILL, this);

        foreach (var actor in aff)
        {
            if (actor != Actor && !actor.IsDead())
            {
                // Vector3.Angle is unsigned, so a 90 degree m_rangeAngle accepts anything within
                // 45 degrees either side of forward.
                if (Vector3.Angle(transform.forward, actor.transform.position - transform.position) <= m_rangeAngle / 2)
                {
                    actor.ExternalExecute(new CPushCmd(Actor, m_power, m_friction, EPushHitType.INTERACT, false, true, m_damageOnColision, true));
                }
            }
        }
    }

    public bool HasPartnerOnRange()
    {
        return HasPartnerOnRange(transform.forward, 1.0f);
    }

    /// <summary>
    /// dir and scaleMod let a caller test another facing or a scaled radius without turning the
    /// actor.
    /// </summary>
    public bool HasPartnerOnRange(Vector3 dir, float scaleMod)
    {
        var faction = Actor.GetFaction();
        var aff = faction.GetAllIAidInRange(transform.position, m_rangeDistance * scaleMod);

        foreach (var actor in aff)
        {
            if (actor != Actor && !actor.IsDead())
            {
                if (Vector3.Angle(dir, actor.transform.position - transform.position) <= m_rangeAngle / 2)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public float RealRange()
    {
        // This works out to power² / (2 × friction): power 10 and friction 5 give 2, then 10 × 2 /
        // 2 = 10.
        float totalDist = m_power / m_friction;
        float finalDist = m_power * totalDist / 2;
        return finalDist;
    }

    void OnDrawGizmos()
    {
        if (m_debugGizmos)
        {
            Gizmos.color = m_gizmosColor;
            float angle = 5.0f;

            // The two side lines run forward by RealRange from the cone's edge points, with the
            // edge angles clamped to ±90 degrees.
            Gizmos.DrawLine(
                transform.position + Quaternion.Euler(0, Mathf.Max(-m_rangeAngle / 2, -90), 0) *
                            transform.forward * m_rangeDistance + transform.forward * RealRange(),
                transform.position + Quaternion.Euler(0, Mathf.Max(-m_rangeAngle / 2, -90), 0) *
                            transform.forward * m_rangeDistance
                );

            Gizmos.DrawLine(
                transform.position + Quaternion.Euler(0, Mathf.Min(m_rangeAngle / 2, 90), 0) *
                            transform.forward * m_rangeDistance + transform.forward * RealRange(),
                transform.position + Quaternion.Euler(0, Mathf.Min(m_rangeAngle / 2, 90), 0) *
                            transform.forward * m_rangeDistance
                );

            CUnityUtils.DrawPie(transform.position, transform.forward, 5.0f, m_rangeDistance, m_rangeAngle, m_gizmosColor);

            if (m_preciseEnd)
            {
                CUnityUtils.DrawPie(transform.position + transform.forward * RealRange(), transform.forward, 5.0f, m_rangeDistance,
                    m_rangeAngle, m_gizmosColor);
            }

            if (!m_preciseEnd)
            {
                // Without a precise end, the cone's far arc is redrawn shifted forward by
                // RealRange in 5 degree segments, with the last segment cut at the half angle.
                for (float a = Mathf.Max(-m_rangeAngle / 2, -90); a < Mathf.Min(m_rangeAngle / 2, 90); a += angle)
                {
                    Gizmos.DrawLine(
                        transform.position + Quaternion.Euler(0, a, 0) *
                                    transform.forward * m_rangeDistance + transform.forward * RealRange(),
                        transform.position + Quaternion.Euler(0, Mathf.Min(a + angle, m_rangeAngle / 2), 0) *
                                    transform.forward * m_rangeDistance + transform.forward * RealRange()
                        );
                }
            }
        }
    }

    protected override void OnBegin()
    {
        m_sem.Lock();
        Actor.TriggerEvent(EEvents.ON_START_SUPER_SKILL, this);
    }

    protected override void OnInterrupt()
    {
        // Unlocking only when held keeps end and interrupt from unlocking a semaphore that is
        // already free.
        if(!m_sem.IsFree())
        {
            m_sem.Unlock();
        }
        Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
    }

    protected override void OnEnd()
    {
        if(!m_sem.IsFree())
        {
            m_sem.Unlock();
        }
        Actor.TriggerEvent(EEvents.ON_END_SUPER_SKILL, this);
    }
}
