/*
 * Drives a summoned snake that travels in straight lines along the world axes, dropping wall
 * segments behind it and turning toward a chased player. Movement, swallowing and walls run on the
 * server. Start schedules activation and a timed end. Update moves the snake and calls TryToTurn.
 * When the player trigger reports one hit, Update calls ChangeTarget, which swallows that hero and
 * picks the next target. Death, timeout and ride end each lead to Finish, which frees swallowed
 * players, damages nearby walls and destroys the object over the network.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class CSnakeActor : CActor
{

    protected enum EDirection
    {
        EAST,
        WEST,
        NORTH,
        SOUTH
    };

    /// <summary>
    /// Units per second along transform.forward, applied in Move.
    /// </summary>
    public float m_moveSpeed = 5f;
    /// <summary>
    /// Seconds after Start before ON_TIMED_DESTROY fires, provided the snake is still active then.
    /// </summary>
    public float m_duration = 25f;
    public float m_summonTime = 1f;
    public float m_explosionTime = 1f;
    /// <summary>
    /// Delay before Finish after a timed end or a ride end.
    /// </summary>
    public float m_submegeTime = 1f;

    public GameObject m_wallSmallPrefab;
    public GameObject m_wallBigPrefab;
    public CInteractOnCollison m_playersInteract;
    public CInteractOnCollison m_enemyInteract;
    private GameObject m_target;
    /// <summary>
    /// Start of the current straight segment; TryToTurn measures distance travelled from here and
    /// centres the next wall between it and the snake.
    /// </summary>
    private Vector3 m_lastPosition;
    /// <summary>
    /// Latest wall spawned, ignored by OnTriggerEnter because the snake overlaps it when it
    /// appears.
    /// </summary>
    private GameObject m_lastWall;
    private EDirection m_direction;
    private CJezzBallRide m_ride;
    /// <summary>
    /// Set when the summon delay passes and cleared on death; it gates movement, the timed end and
    /// the ride-end finish.
    /// </summary>
    private bool m_activated;
    /// <summary>
    /// Blocks further ChangeTarget calls from Update until the deferred swallow step has run.
    /// </summary>
    private bool m_swallowPending;
    /// <summary>
    /// Heroes swallowed so far; ReleaseDevouredPlayers returns them during Finish.
    /// </summary>
    private List<CActor> m_devouredPlayers = new List<CActor>();

    private void Start()//Do Server
    {
        if (!CNetwork.IsServer())
        {
            return;
        }

        RegisterCallback(EEvents.ON_ZERO_LIFE, OnDie);
        RegisterCallback(EEvents.ON_TIMED_DESTROY, OnSubmerge);
        // The first segment starts at the spawn point.
        m_lastPosition = transform.position;
        CCameraFollow camera = Camera.main.GetComponent<CCameraFollow>();
        camera.ChangeMinMaxDistance(32, 32, 0.5f);
        // Pushes the snake forward during the summon; the opposite vector is added once it
        // activates.
        m_motorEngine.AddMoveVector(transform.forward*10);
        
        CallAsync(m_summonTime, () =>
            {
                m_activated = true;
                m_motorEngine.AddMoveVector(-transform.forward * 10);        
            });
        // The timed end goes through ON_TIMED_DESTROY, so both OnSubmerge and the animation engine
        // react; it is skipped if the snake has already died.
        CallAsync(m_duration, () =>
            {
                if (m_activated)
                {
                    TriggerEvent(EEvents.ON_TIMED_DESTROY);
                }
            });

        // Paired with the unregister in Finish.
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.RIDE_END, Suicide);
    }

    private void Update()//Do Server
    {
        if (!CNetwork.IsServer())
        {
            return;
        }
        if (m_activated)
        {
            Move();
            if (m_target)
            {
                TryToTurn();
            }
            // Exactly one hit starts a swallow; while m_swallowPending is set, later frames wait
            // for the deferred step to clear it.
            if (!m_swallowPending && m_playersInteract && m_playersInteract.GetHitted().Length == 1)
            {
                ChangeTarget();
            }
        }
    }

    private void Move()
    {
        transform.position += transform.forward * m_moveSpeed * Time.deltaTime;
    }

    private void Suicide(EGameEvent id, object obj)
    { 
        // Handles the global ride end by hiding the life bar and finishing after m_submegeTime,
        // unless the snake died meanwhile and OnDie already scheduled Finish.
        CLifeBar lifebar = GetComponent<CLifeBar>();
        if(lifebar)
        {
            lifebar.enabled = false;
        }

        CallAsync(m_submegeTime, () =>
            {
                if (m_activated)
                {
                    Finish();
                }
            });
    }

    private void ChangeTarget()
    {//Do Server
        if (!CNetwork.IsServer())
        {
            return;
        }

        // Set before the deferred step so that Update does not start another swallow while it
        // waits.
        m_swallowPending = true;
        EventEngine.TriggerEvent(EEvents.ON_START_ATTACKING);

        // Deferred with zero delay, so the hit list is read only when the callback runs.
        CallAsync(0, () =>
            {
                CActor targetActor = m_playersInteract.GetHitted()[0];
                // Only heroes are stored and hidden; any other hit still leads to retargeting.
                if (targetActor is CHeroActor)
                {
                    m_devouredPlayers.Add(targetActor);
                    CNetwork.Call("BiteOnePlayer", this, RPCMode.AllBuffered, targetActor);
                }

                Collider[] colliders = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
                colliders = CGameplayUtilities.GetAliveActors(colliders);


                // Chooses the alive player whose direction makes the smallest planified angle with
                // the snake's right side.
                float smallestAngle = 9999f;
                int index = -1;
                for (int i = 0; i < colliders.Length; i++)
                {
                    Vector3 targetDirection = (colliders[i].transform.position - transform.position).normalized;
                    float planifiedAngle = CLinearAlgebra.PlanifiedAngle(targetDirection, transform.right);
                    if (planifiedAngle < smallestAngle)
                    {
                        smallestAngle = planifiedAngle;
                        index = i;
                    }
                }

                if (index != -1)
                {
                    SetInternalTarget(colliders[index].gameObject);
                    m_playersInteract.ClearHitted();
                }
                else
                {
                    // With no alive player left, the snake deals itself 10000 damage instead of
                    // taking a target.
                    this.ExternalExecute(new CDamageCmd(this, 10000));
                }
                // Cleared last, so a new swallow can start only after the target and hit list are
                // updated.
                m_swallowPending = false;
            });
        
    }

    private void OnTriggerEnter(Collider col)//Do Server
    {
        if (!CNetwork.IsServer())
        {
            return;
        }

        // The wall just spawned lies on the snake's own path, so it is skipped rather than hit at
        // once.
        if (col.gameObject == m_lastWall)
        {
            return;
        }
        CJezzWallActor hitTarget = col.GetComponent<CJezzWallActor>();
        if (hitTarget)
        {
            // Any other Jezz wall the snake enters takes 10000 damage.
            hitTarget.ExternalExecute(new CDamageCmd(this, 10000));
        }
    }

    private void OnSubmerge(EEvents id, object data)
    {
        CallAsync(m_submegeTime, () =>
            {
              Finish();  
            });
    }

    private void OnDie(EEvents id, object data)
    {
        // Clearing this stops Update and prevents the timed end and the ride end from scheduling
        // another Finish.
        m_activated = false;
        CallAsync(m_explosionTime, () =>
        {
            Finish();
        });
       
    }

    private void Finish()
    {
        // Lets the ride add a shooter; m_ride comes from SetRide.
        if (m_ride != null)
        {
            m_ride.AddNewShooter();
        }

        CCameraFollow camera = Camera.main.GetComponent<CCameraFollow>();
        // Undoes the 32 set in Start, going back to 25.
        camera.ChangeMinMaxDistance(25, 25, 0.5f);
        //WallExplosion
        ReleaseDevouredPlayers();
        // Each collider within radius 6 is checked, and those carrying CJezzWallActor take 1000
        // damage.
        Collider[] walls = Physics.OverlapSphere(transform.position, 6);
        for (int i = 0; i < walls.Length; ++i)
        {
            CJezzWallActor wall = walls[i].GetComponent<CJezzWallActor>();
            if (wall)
            {
                wall.ExternalExecute(new CDamageCmd(this, 1000, false));
            }
        }
        CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.RIDE_END, Suicide);
        CNetwork.Destroy(gameObject);
    }

    private void ReleaseDevouredPlayers()
    {//Do Server
        for (int i = 0; i < m_devouredPlayers.Count; ++i)
        {
            // The first released player lands 5 units to the snake's right and the second 5 units
            // to its left. Any further ones land at the snake's position, because ReleaseOnePlayer
            // offsets by dir times 5.
            Vector3 dirToRun = transform.right;
            if (i == 0)
            {
                dirToRun = transform.right;
            }
            else if (i == 1)
            {
                dirToRun = -transform.right;
            }else
            {
                dirToRun = Vector3.zero;
            }
            // Sent with RPCMode.All, whereas the bite call is buffered.
            CNetwork.Call("ReleaseOnePlayer", this, RPCMode.All, m_devouredPlayers[i], dirToRun);
        }
        m_devouredPlayers.Clear();
        //The sandworm will keep the players devoured until he dies.
    }

    private void TryToTurn()//Do Server
    {
        if (m_wallSmallPrefab)
        {
            // The small wall's x scale serves as the segment length, because rotating it with
            // LookRotation of the snake's right lines its x axis up with the path. A turn is
            // considered once the snake is within 0.5 of that length: with scale 4 and 3.6
            // travelled, the difference is 0.4.
            float scale = m_wallSmallPrefab.transform.lossyScale.x;
            float distance = Vector3.Distance(m_lastPosition, transform.position);
            if (scale - distance < 0.5f)
            {
                EDirection dirToTurn = BestDirectionToTarget();
                // A turn is made only toward a different axis, and only when the target lies
                // within 15 of it by PlanifiedAngle; otherwise the big-wall check below runs.
                if (dirToTurn != m_direction)
                {
                    float angle = 0;
                    if (dirToTurn == EDirection.EAST)
                    {
                        angle = CLinearAlgebra.PlanifiedAngle(Vector3.right, m_target.transform.position - transform.position);
                    }
                    else if (dirToTurn == EDirection.WEST)
                    {
                        angle = CLinearAlgebra.PlanifiedAngle(-Vector3.right, m_target.transform.position - transform.position);
                    }
                    else if (dirToTurn == EDirection.NORTH)
                    {
                        angle = CLinearAlgebra.PlanifiedAngle(Vector3.forward, m_target.transform.position - transform.position);
                    }
                    else
                    {
                        angle = CLinearAlgebra.PlanifiedAngle(-Vector3.forward, m_target.transform.position - transform.position);
                    }

                    if (angle < 15)
                    {
                        // The wall covers the finished segment, centred between its start and the
                        // current position and projected onto the floor.
                        GameObject newWall = (GameObject)CNetwork.Instantiate(m_wallSmallPrefab, CUnityUtils.ProjectOnFloor((transform.position + m_lastPosition) / 2), Quaternion.LookRotation(transform.right));
                        m_lastWall = newWall;
                        m_lastPosition = transform.position;
                        SetDirection(dirToTurn);
                        // Returning keeps the big-wall check from running in the same frame, since
                        // m_lastPosition was just reset.
                        return;
                    }
                }
            }
        }

        if (m_wallBigPrefab)
        {
            float scale = m_wallBigPrefab.transform.lossyScale.x;
            float distance = Vector3.Distance(m_lastPosition, transform.position);
            // Past the big wall's length, the snake always closes the segment and re-aims, even if
            // the best direction stays the same.
            if (scale - distance < 0.5f)
            {
                GameObject newWall = (GameObject)CNetwork.Instantiate(m_wallBigPrefab, CUnityUtils.ProjectOnFloor((transform.position + m_lastPosition) / 2), Quaternion.LookRotation(transform.right));
                m_lastWall = newWall;
                m_lastPosition = transform.position;
                SetDirection(BestDirectionToTarget());
                
            }
        }
    }

    public void SetTarget(GameObject t)//Do server
    {
        // Waits one second beyond activation so that the target and first heading are set after
        // the summon push ends.
        CallAsync(m_summonTime + 1.0f, () =>
            {
                m_target = t;
                InstantSetDirection(BestDirectionToTarget());
            });
    }

    private void SetInternalTarget(GameObject t)
    {
        m_target = t;
    }

    /// <summary>
    /// Records the axis and calls InstantTurnTo, whereas SetDirection calls TurnTo. EAST is +x,
    /// WEST is -x, NORTH is +z and SOUTH is -z.
    /// </summary>
    protected void InstantSetDirection(EDirection direction)
    {
        m_direction = direction;
        switch (m_direction)
        {
            case EDirection.EAST:
                InstantTurnTo(Vector3.right);
                break;
            case EDirection.WEST:
                InstantTurnTo(-Vector3.right);
                break;
            case EDirection.NORTH:
                InstantTurnTo(Vector3.forward);
                break;
            case EDirection.SOUTH:
                InstantTurnTo(-Vector3.forward);
                break;
        }
    }

    protected void SetDirection(EDirection direction)
    {//Do server
        m_direction = direction;
        switch (m_direction)
        {
            case EDirection.EAST:
                TurnTo(Vector3.right);
                break;
            case EDirection.WEST:
                TurnTo(-Vector3.right);
                break;
            case EDirection.NORTH:
                TurnTo(Vector3.forward);
                break;
            case EDirection.SOUTH:
                TurnTo(-Vector3.forward);
                break;
        }
    }



    [CriticalRPC]
    private void ReleaseOnePlayer(CActor actor,Vector3 dir)
    {
        // Places the hero dir times 5 away from the snake, shows its mesh again and unfreezes its
        // revive count, undoing BiteOnePlayer.
        actor.transform.position = transform.position + dir*5;
        actor.GetComponent<CBaseEffectEngine>().ReapearMesh(true);
        ((CHeroActor)actor).UnfreezeReviveCount();
    }

    [CriticalRPC]
    private void BiteOnePlayer(CActor actor)
    {
        // Hides the swallowed hero and freezes its revive count until ReleaseOnePlayer runs.
        actor.GetComponent<CBaseEffectEngine>().VanishMesh(true);
        ((CHeroActor)actor).FreezeReviveCount();
    }

    private EDirection BestDirectionToTarget()
    {
        // Compares the target's angle to each axis and returns the smallest. The axis opposite the
        // current heading is first set to 9999, which rules out reversing. Comparisons are strict,
        // so ties fall through to later choices: equal NORTH and SOUTH angles give SOUTH.
        // m_direction starts as EAST, the enum default, so the first call from SetTarget excludes
        // WEST.
        float distanceUP = CLinearAlgebra.PlanifiedAngle(Vector3.right, m_target.transform.position - transform.position);
        float distanceDown = CLinearAlgebra.PlanifiedAngle(-Vector3.right, m_target.transform.position - transform.position);
        float distanceRight = CLinearAlgebra.PlanifiedAngle(Vector3.forward, m_target.transform.position - transform.position);
        float distaceLeft = CLinearAlgebra.PlanifiedAngle(-Vector3.forward, m_target.transform.position - transform.position);

        if (m_direction == EDirection.EAST)
        {
            distanceDown = 9999;
        }
        else if (m_direction == EDirection.WEST)
        {
            distanceUP = 9999;
        }
        else if (m_direction == EDirection.NORTH)
        {
            distaceLeft = 9999;
        }
        else if (m_direction == EDirection.SOUTH)
        {
            distanceRight = 9999;
        }

        if (distanceUP < distanceDown && distanceUP < distanceRight && distanceUP < distaceLeft)
        {
            return EDirection.EAST;
        }
        else if (distanceDown < distanceRight && distanceDown < distaceLeft)
        {
            return EDirection.WEST;
        }
        else if (distanceRight < distaceLeft)
        {
            return EDirection.NORTH;
        }
        else
        {
            return EDirection.SOUTH;
        }
    }

    public void SetRide(CJezzBallRide p_ride)
    {
        // Keeps the ride for Finish and, when a CSnakeEffectEngine is present, starts the
        // proximity song with the ride's spawned snake count.
        m_ride = p_ride;

        CSnakeEffectEngine m_snakeEffectEngine = GetComponent<CSnakeEffectEngine>();
        if (m_snakeEffectEngine != null)
        {
            m_snakeEffectEngine.StartProximitySong(p_ride.GetSpawnedSnakeCount());
        }
    }

}
