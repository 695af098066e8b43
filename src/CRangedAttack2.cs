using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ranged attack that rolls for a critical at begin, can stack several commands per projectile, and
/// can target a blackboard target or a point set from outside.
/// </summary>
public class CRangedAttack2 : CClockedBrainTool, IRangedTool, ICriticalTool, INeedTarget
{
    #region Settings

    /** projectile to launch */
    public GameObject m_projectile;
    /** where to spawn the projectile */
    public GameObject m_spawnPoint;
    /** object holding a prefab with a CBaseCmd attached that this attack has*/
    public GameObject m_commandHolder;
    /** object holding a prefab with a CBaseCmd attached that this attack has*/
    public GameObject m_criticalCommandHolder;
    /** in case of a Critical Splash, this object holds a prefab with the CBaseCmd attached for the splash */
    public GameObject m_splashCommandHolder;
    /** in case of split mid movement, this object holds a prefab with the CBaseCmd attached to be spawned */
    public GameObject m_splitCommandHolder;
    /** the probability that a critical hit with this attack occurs */
    public float m_criticalRate;
    /** projectile speed */
    public float m_speed = 30.0f;
    /** range: max distance the projectile can reach. Real it's the collider lenght. */
    public float m_range;
    /** override range for AI usage */
    public bool m_useAiRange;
    /** range for AI usage */
    public float m_aiRange;
    /** override range used by dark matter*/
    private float m_dmRange;
    /** if true, we use the dist=normal stored at dmRange */
    private bool m_useDmRange;
    /** the auto-aa range will only take into account objects blah layers */
    public LayerMask m_autoAimLayers;
    /** in case of self-guided missiles, it will s */
    public bool m_aimOnFeet;
    /** auto-aa mode */
    public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;

    #endregion

    #region Members

    protected IRulesSemaphore m_semaphore;
    protected bool m_nextCritical;
    #endregion

    #region Methods

    protected override void Awake()
    {
        base.Awake();
        m_semaphore = Actor.GetSemaphore(ERules.WALK, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.CAST);
    }

    /** @see CClockedBrainTool::OnBegin */
    protected override void OnBegin()
    {
        // The critical roll happens at begin, so the deploy uses the same result even if the rate
        // changes mid-attack.
        if (m_criticalCommandHolder && Random.value < m_criticalRate)
        {
            m_nextCritical = true;
        }
        else
        {
            m_nextCritical = false;
        }
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        m_semaphore.Lock();

        // Stopping movement here means the actor stands still for the whole wind-up.
        Actor.StopMoving();
    }

    /** returns the range this attack will do. It depends on whether or not it is being used by an AI or the player */
    public virtual float GetRange()
    {
        if (m_useAiRange)
        {
            return m_aiRange;
        }
        return m_range;
    }

    /** returns the range, actual range of the projectile, taking into account auto-aim*/
    public virtual float GetRealRange()
    {
        return m_range;
    }

    /** returns where the ranged attack's projectile will be spawned*/
    public virtual Vector3 GetProjectileSpawnPoint()
    {
        // extra random pos
        Vector2 RandomFly = Random.insideUnitCircle;
        if (m_spawnPoint == null)
        {
            // Default spawn point: 1 up and 1.2 forward of the actor in local space.
            return transform.position + transform.rotation * (new Vector3(0.0f, 1.0f, 1.2f));
        }
        return m_spawnPoint.transform.position;

    }

    /** @see CClockedBrainTool::OnDeploy */
    protected override void OnDeploy()
    {
        if (!m_projectile)
        {
            return;
        }

        GameObject projectileObject;
        Quaternion shootingRotation;
        CStraightLineMovement straightLineMovement;
        CQuadraticMovement quadraticMovement;
        CZigZagLinearMovement zigZagLinear;
        Vector3 projectileSpawnPoint = GetProjectileSpawnPoint();

        

        // auto-aim before creating prefab - solves problem with rotation initialization before Awake of projectiles
        if (m_autoAimMode != EAutoAimMode.NONE)
        {
            shootingRotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, GetRealRange(), projectileSpawnPoint, m_autoAimLayers.value);
        }
        else
        {
            shootingRotation = transform.rotation;
        }

        projectileObject = (GameObject)CNetwork.Instantiate(m_projectile, projectileSpawnPoint, shootingRotation);

        // Every CBaseCmdUnity on the chosen holder adds one command, so one projectile can apply
        // several effects.
        List<CBaseCmd> commands = new List<CBaseCmd>();
        if (m_nextCritical)
        {
            var criticalCommandHolders = m_criticalCommandHolder.GetComponents<CBaseCmdUnity>();
            foreach (var criticalCommandHolder in criticalCommandHolders)
            {
                CBaseCmd criticalCommand = criticalCommandHolder.GetCommand(Actor);
                // Only critical commands are flagged; normal ones keep their default flag.
                criticalCommand.m_critical = true;
                commands.Add(criticalCommand);
            }
        }
        else
        {
            var commandHolders = m_commandHolder.GetComponents<CBaseCmdUnity>();
            foreach(var commandHolder in commandHolders)
            {
                CBaseCmd command = commandHolder.GetCommand(Actor);
                commands.Add(command);
            }
        }

        CSplashInteractOnCollision splashInteractOnCollision = projectileObject.GetComponent<CSplashInteractOnCollision>();
        if (splashInteractOnCollision)
        {
            // commands are in the order they appear in the prefab
            CCommandHolder[] commandHolders = projectileObject.GetComponents<CCommandHolder>();
            if (commandHolders.Length >= 2)
            {
                // Index 0 takes the hit commands and index 1 the splash commands, in the order the
                // components sit on the prefab.
                commandHolders[0].AddCommands(commands);
                splashInteractOnCollision.m_baseCommandHolder = commandHolders[0];

                // The splash commands are never flagged critical, even on a critical shot.
                List<CBaseCmd> splashCommands = new List<CBaseCmd>();
                var splashCommandHolders = m_splashCommandHolder.GetComponents<CBaseCmdUnity>();
                foreach(var splashCommandHolder in splashCommandHolders)
                {
                    CBaseCmd command = splashCommandHolder.GetCommand(Actor);
                    splashCommands.Add(command);
                }
                commandHolders[1].AddCommands(splashCommands);
                splashInteractOnCollision.m_splashCommand = commandHolders[1];
            }
            else
            {
                Debug.LogError("Using a CSplashInteractOnCollision without two attacks");
            }
        }
        else
        {
            // Non-splash projectiles must have a CCommandHolder, or this throws.
            projectileObject.GetComponent<CCommandHolder>().AddCommands(commands);
            projectileObject.GetComponent<CCommandHolder>().SetCommandSource(Actor);
        }


        CSpawnOnMovementEnd spawnOnMovementEnd = projectileObject.GetComponent<CSpawnOnMovementEnd>();
        if (spawnOnMovementEnd != null)
        {
            spawnOnMovementEnd.m_commandHolder = m_splitCommandHolder;
        }

        straightLineMovement = projectileObject.GetComponent<CStraightLineMovement>();
        if (straightLineMovement)
        {
            straightLineMovement.SetSpeedAndDistance(m_speed, GetRealRange());
        }

        zigZagLinear = projectileObject.GetComponent<CZigZagLinearMovement>();
        if (zigZagLinear)
        {
            zigZagLinear.SetSpeedAndDistance(m_speed, GetRealRange());
        }

        quadraticMovement = projectileObject.GetComponent<CQuadraticMovement>();
        if (quadraticMovement)
        {
            Vector3 target;
            // Target priority for arcing shots: a point set by SetTarget, then the blackboard
            // target, then straight ahead at GetRange.
            Transform blackboardTarget = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
            if (m_useDmRange)
            {
                // The override is consumed by one shot; later shots fall back to the other
                // targets.
                m_useDmRange = false;
                target = transform.forward * m_dmRange + transform.position;
            }
            else if (blackboardTarget != null)
            {
                if (m_aimOnFeet)
                {
                    // Aiming on feet lands the arc on the floor under the target instead of at its
                    // collider centre.
                    target = CUnityUtils.ProjectOnFloor(blackboardTarget.transform.position);
                }
                else
                {
                    // The blackboard target must have a collider here.
                    target = blackboardTarget.collider.bounds.center;
                }
            }
            else
            {
                target = transform.forward * GetRange() + transform.position;
            }
            quadraticMovement.SetTarget(target);
        }
        // Unlike the other ranged attack, the deploy event fires after the projectile is fully set
        // up.
        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);
    }

    /** @see CClockedBrainTool::OnEnd */
    protected override void OnEnd()
    {
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
    }

    protected override void OnInterrupt()
    {
        m_semaphore.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
    }

    /** Used by dark matter to check target for projectile*/
    public void SetTarget(Vector3 pos)
    {
        m_useDmRange = true;
        // Clamped to m_range, so a point 50 away with m_range 20 gives 20.
        m_dmRange = Mathf.Min((pos - transform.position).magnitude, m_range);
    }

    //critical component public Interface
    public void ChangeCriticalChance(float delta) 
    {
        // Negative deltas can take the rate below 0, which just means no criticals.
        m_criticalRate += delta;
    }
    #endregion
}
