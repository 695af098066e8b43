using UnityEngine;

/// <summary>
/// Ranged attack that fires one projectile per deploy, optionally auto-aimed, with a single command
/// that may be swapped for a critical one.
/// </summary>
public class CPreciseRangedAttack : CClockedBrainTool, IRangedTool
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
    /** the auto-aa range will only take into account objects blah layers */
    public LayerMask m_autoAimLayers;
    /** in case of self-guided missiles, it will s */
    public bool m_aimOnFeet;
    /** auto-aa mode */
    public EAutoAimMode m_autoAimMode = EAutoAimMode.CLOSEST_TARGET;


    #endregion

    #region Members

    protected IRulesSemaphore m_semaphore;

    #endregion

    #region Methods

	protected override void Awake()
	{
		base.Awake();
        // The semaphore covers walking, attacking, grabbing, riding, rolling and casting, so all
        // of them stay blocked from begin until end or interrupt.
        m_semaphore = Actor.GetSemaphore(ERules.WALK, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.CAST);
	}

    /** @see CClockedBrainTool::OnBegin */
    protected override void OnBegin()
    {
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        Debug.DrawLine(transform.position, transform.position + transform.forward * m_range, Color.yellow, 1.0f);
		// Locked here and released in both OnEnd and OnInterrupt; any new exit path must also
		// unlock or the actor stays blocked.
		m_semaphore.Lock();
    }

    /** returns the range this attack will do. It depends on whether or not it is being used by an AI or the player */
    public virtual float GetRange()
    {
        // The AI range is only what GetRange reports; projectile travel and auto-aim always use
        // m_range through GetRealRange.
        if(m_useAiRange)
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

    /** @see CClockedBrainTool::OnDeploy */
    protected override void OnDeploy()
    {
        // Without a projectile prefab the deploy does nothing, not even the deploy event.
        if(!m_projectile)
        {
            return ;
        }

        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);

        GameObject projectileObject;
        Quaternion shootingRotation;
        CStraightLineMovement straightLineMovement;
        CQuadraticMovement quadraticMovement;
        CZigZagLinearMovement zigZagLinear;
        // Default spawn offset in local space: 1 unit up and 1.2 forward, rotated by the actor,
        // used only when no spawn point is set.
        Vector3 projectileSpawnPoint = new Vector3(0, 1.0f, 1.2f);

        if(m_spawnPoint == null)
        {
            projectileSpawnPoint = transform.position + transform.rotation * projectileSpawnPoint;
        }
        else
        {
            projectileSpawnPoint = m_spawnPoint.transform.position;
        }

        // auto-aim before creating prefab - solves problem with rotation initialization before Awake of projectiles
        if(m_autoAimMode != EAutoAimMode.NONE)
        {
            shootingRotation = CGameplayUtilities.GetAutoAimDirection(m_autoAimMode, transform, GetRealRange(), projectileSpawnPoint, m_autoAimLayers.value);
        }
        else
        {
            shootingRotation = transform.rotation;
        }
        projectileObject = (GameObject)CNetwork.Instantiate(m_projectile, projectileSpawnPoint, shootingRotation);

        Debug.DrawLine(projectileSpawnPoint, projectileSpawnPoint + transform.forward * m_range, Color.red, 1.0f);
        Debug.DrawLine(transform.position, transform.position + transform.forward * m_range, Color.yellow, 1.0f);
        CBaseCmd command;
        // A critical needs both a critical holder and a roll below m_criticalRate; with a rate of
        // 0 it never happens and with 1 or more it always does.
        if(m_criticalCommandHolder && Random.value < m_criticalRate)
        {
            command = m_criticalCommandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
            command.m_critical = true;
        }
        else
        {
            command = m_commandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
        }

        CSplashInteractOnCollision splashInteractOnCollision = projectileObject.GetComponent<CSplashInteractOnCollision>();
        if(splashInteractOnCollision)
        {
            // commands are in the order they appear in the prefab
            CCommandHolder[] commandHolders = projectileObject.GetComponents<CCommandHolder>();
            // Splash projectiles need at least two command holders: index 0 carries the hit
            // command and index 1 the splash command.
            if(commandHolders.Length >= 2)
            {
				commandHolders[0].SetCommand(command);
                splashInteractOnCollision.m_baseCommandHolder = commandHolders[0];

                
				// The splash holder is only read when the projectile has a splash component, so it
				// may be left empty on non-splash attacks.
				commandHolders[1].SetCommand(m_splashCommandHolder.GetComponent<CBaseCmdUnity>().GetCommand(Actor));
				splashInteractOnCollision.m_splashCommand = commandHolders[1];
            }
            else
            {
                Debug.LogError("Using a CSplashInteractOnCollision without two attacks");
            }
        }
        else
        {
            // Non-splash projectiles must carry a CCommandHolder; here the command source is also
            // set, which the splash branch does not do.
            projectileObject.GetComponent<CCommandHolder>().SetCommand(command);
            projectileObject.GetComponent<CCommandHolder>().SetCommandSource(Actor);
        }

        
        CSpawnOnMovementEnd spawnOnMovementEnd = projectileObject.GetComponent<CSpawnOnMovementEnd>();
        if(spawnOnMovementEnd != null)
        {
            spawnOnMovementEnd.m_commandHolder = m_splitCommandHolder;
        }

        straightLineMovement = projectileObject.GetComponent<CStraightLineMovement>();
        if(straightLineMovement)
        {
            // Straight and zig-zag movers both get the same speed and the full projectile range,
            // not the AI range.
            straightLineMovement.SetSpeedAndDistance(m_speed, GetRealRange());
        } 

        zigZagLinear = projectileObject.GetComponent<CZigZagLinearMovement>();
        if(zigZagLinear)
        {
            zigZagLinear.SetSpeedAndDistance(m_speed, GetRealRange());
        }

        quadraticMovement = projectileObject.GetComponent<CQuadraticMovement>();
        if(quadraticMovement)
        {
            // The quadratic path ends straight ahead at full range; this ignores the auto-aim
            // rotation chosen above.
            Vector3 target = transform.forward * GetRealRange() + transform.position;
            quadraticMovement.SetTarget(target);
        }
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

    #endregion
}
