/*
 * Makes enemies of one actor type fire together and scales their shot with how many of them stand
 * close. Use passes this actor's facing and cooldown to the attack on each nearby same-type actor.
 * That attack's Coordinate then schedules Shot after a random delay, and Shot runs the begin,
 * deploy and end stages itself. OnBegin counts nearby same-type actors to pick a level, and the
 * level chooses the projectile and command holder that the inherited deploy step launches.
 */
using UnityEngine;
using System.Collections.Generic;

public class CRangedConditionalAttack : CRangedAttack2
{
    public float m_counterRange = 10;
    public List<int> m_levelProjectile;
    public List<GameObject> m_projectiles;
    public List<GameObject> m_commandHolders;
    public bool m_drawGizmos;
    public float m_lastAimTime;
    public float m_coordinationDelay = 0.2f;
    public float m_desiredCooldown = 0.5f;
    private int m_attLevel = -1;
    private bool m_useDesiredCooldown = true;
    public float m_attackRange;
    private CCriticalComponent.CAsyncOpBundle m_asyncBundle;
    /// <summary>
    /// Highest level index; for example, three entries in m_levelProjectile give a cap of 2.
    /// </summary>
    private int LevelCap { get { return m_levelProjectile.Count -1; } }
    protected override void Awake()
    {
        base.Awake();

    }

    public override float GetRange()
    {
        return m_attackRange;
    }
    public bool ICanUse()
    {
        // Also needs an aim recorded within the last two seconds.
        return CanUse() && m_lastAimTime > Time.time - 2;
    }
    public void Coordinate(Vector3 dir, float cooldown)
    {

        if(CanUse() && !IsOnCourse() && Actor.CanAnd(ERules.ATTACK) && (Actor as CEnemyActor) && !(Actor as CEnemyActor).IsDMPossessed())
        {
            if(!CNetwork.IsMine(this))
            {
                return;
            }

            Actor.InstantTurnTo(dir);


            m_semaphore.Lock();
            m_toolState = EClockedToolState.WORKING;

            // The random delay is taken off the passed cooldown; for example, 0.5 minus a 0.15
            // delay gives 0.35.
            float coordDelay = Random.Range(0.0f, m_coordinationDelay);
            m_cooldown = cooldown - coordDelay;
            // Makes the next Use keep this m_cooldown instead of overwriting it with
            // m_desiredCooldown.
            m_useDesiredCooldown = false;
            CallAsync(coordDelay, Shot);
        }
    }

    public void Shot()
    {
        // Runs the stages by hand on timers instead of through Use, ending with a one-second
        // EnterCooldown.
        Interrupt();
        OnUse();

        m_toolState = EClockedToolState.WORKING;

        OnBegin();

        m_asyncBundle = CallAsync(m_realDeployDelay, () =>
        {
            OnDeploy();
            m_asyncBundle = CallAsync(m_endDelay, () =>
            {
                OnEnd();
                EnterCooldown(1.0f);
            });
        });
    }

    public override void Use()
    {
        base.Use();
        if (m_useDesiredCooldown)
        {
            m_cooldown = m_desiredCooldown;
        }
        else
        {
            m_useDesiredCooldown = true;
        }

        // Nearby same-type actors are found by the component named after this actor's runtime
        // type.
        foreach (Collider collider in Physics.OverlapSphere(transform.position, m_counterRange, CGameDirector.GetInstance().GetLayerRepository().GetInteractableLayersValue()))
        {
            Component actor = collider.GetComponent(Actor.GetType().ToString());
            if(actor != null && actor != Actor)
            {
                CRangedConditionalAttack attack = (actor as Component).GetComponent<CRangedConditionalAttack>();
                if (attack != null)
                {
                    attack.Coordinate(Actor.transform.forward, m_cooldown);
                }
            }
        }
    }
    protected override void OnBegin()
    {
        // The level restarts at 0 and rises by one per matching collider, stopping at LevelCap;
        // with a cap of 2, five matches still give level 2.
        ResetLevel();
        foreach (Collider collider in Physics.OverlapSphere(transform.position, m_counterRange, CGameDirector.GetInstance().GetLayerRepository().GetInteractableLayersValue()))
        {
            Component actor = collider.GetComponent(Actor.GetType().ToString());
            if(actor != null && actor != Actor)
            {
                NextLevel();
            }
        }

        base.OnBegin();
    }

    public void OnDrawGizmos()
    {
        if(m_drawGizmos)
        {
            // Shades from red at level 0 toward yellow at the cap.
            Gizmos.color = Color.red + m_attLevel * Color.green / LevelCap;
            Gizmos.DrawWireSphere(transform.position, m_counterRange);
        }
    }

    public bool IsMaximumLevel()
    {
        return LevelCap == m_attLevel;
    }

    void UpdateProjectile()
    {
        // This is a two-step lookup, from level to an m_levelProjectile entry to an index into
        // both lists, so the two lists must share order; for example, {0,0,1} keeps projectile 0
        // for levels 0 and 1.
        m_projectile = m_projectiles[m_levelProjectile[m_attLevel]];
        m_commandHolder = m_commandHolders[m_levelProjectile[m_attLevel]];
    }
    void NextLevel()
    {
        if(m_attLevel < LevelCap)
        {
            m_attLevel++;
            UpdateProjectile();
        }
    }

    public void ResetLevel()
    {
        // The starting value of -1 makes the first call load the level-0 projectile.
        if(m_attLevel != 0)
        {
            m_attLevel = 0;
            UpdateProjectile();
        }
    }
}
