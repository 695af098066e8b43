/*
 * Drives a CharacterController-based actor on the locally owned instance: each frame Update turns
 * toward a target direction, moves if the actor's rules allow, and snaps the height to the floor
 * below. Move builds the frame displacement from the facing (or strafe) direction scaled by move
 * speed, plus the sum of external move vectors. CMoveVector objects join and leave that sum on
 * their own as their value turns non-zero or zero, so callers only set Value. Subclasses override
 * Move, Update, StartMoving and StopMoving to change how the displacement is produced.
 */
using System.Collections.Generic;
using UnityEngine;

public class CBaseMotorEngine : CActorComponent
{
    [SerializeField]
    protected CFloatAttribute m_turnSpeed = new CFloatAttribute(5, 0, 3600);
    public CFloatAttribute m_moveSpeed;

    /// <summary>
    /// Added to the floor hit height when snapping in Update, so it sets how far the transform sits
    /// above the floor.
    /// </summary>
    public float m_alturaChunchada;

    protected bool m_isLockedWalking = false;
    protected bool m_isMoving = false;
    protected bool m_isTurning = false;
    protected bool m_isStrafing = false;

    protected bool m_colliderRisen = false;

    /// <summary>
    /// Desired facing; also used as the move direction while strafing, because turning is skipped
    /// in that mode.
    /// </summary>
    protected Vector3 m_turningTarget;
    protected CharacterController m_cc;

    /// <summary>
    /// Persistent offset fed by AddMoveVector and included in every GetMoveVector sum.
    /// </summary>
    protected Vector3 m_moveVector;

    protected List<CMoveVector> m_moveVectorList = new List<CMoveVector>();

    public LayerMask m_pushInteractLayer;
    public LayerMask m_pushStopLayer;

    /// <summary>
    /// When false, Update skips the floor snap entirely.
    /// </summary>
    bool m_floorAttached = true;
    CGPCanRide m_canRide;

    public void Awake()
    {
        m_cc = GetComponent<CharacterController>();
        m_moveVector = Vector3.zero;
        m_canRide = GetComponent<CGPCanRide>();
        Move(Vector3.zero);
    }

    public virtual void Start()
    {
        // declare no start, porque assim eu garanto que tenha transform setado
        this.m_turningTarget = this.transform.forward;
    }

    protected virtual void Update()
    {
        if (!CNetwork.IsMine(this))
            return;

        RaycastHit rayHit = new RaycastHit();

        // girar
        if (this.m_isTurning)
        {
            if (this.Actor.CanAnd(ERules.TURN))
            {
                // While strafing the body keeps its facing and m_turningTarget only steers
                // movement; the 0.1 degree threshold stops slerping once aligned.
                if(!m_isStrafing)
                if (Vector3.Angle(transform.forward, m_turningTarget) > 0.1f)
                    this.transform.forward = Vector3.Slerp(this.transform.forward, m_turningTarget, Time.deltaTime * m_turnSpeed.Value);
            }
            else
            {
                // Turning is cancelled rather than paused, so a new TurnTo is needed once TURN is
                // allowed again.
                StopTurning();
            }
        }

        // adentar
        if (this.Actor.CanAnd(ERules.MOVE))
        {
            this.Move();
        }
        else
        {
            if (this.m_isMoving)
                this.StopMoving();
        }

        // checa o chao
        if (m_floorAttached)
        {
            if (m_canRide == null || !m_canRide.IsRiding())
            {
                // Casts a 0.2 radius sphere from 10 units above down for 150 units on the floor
                // layers, so floors up to 10 units above the actor are found too.
                if (Physics.SphereCast(transform.position + Vector3.up * 10, 0.2f, Vector3.down, out rayHit, 150, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue()))
                {
                    Vector3 snappedPosition = transform.position;
                    snappedPosition.y = rayHit.point.y + m_alturaChunchada;
                    transform.position = snappedPosition;
                }
            }
        }
    }

    protected virtual void Move()
    {
        Vector3 moveVector;

        if (this.IsMoving() && this.Actor.CanAnd(ERules.WALK))
        {
            if (m_isStrafing)
            {
                moveVector = m_turningTarget;
            }
            else
            {
                moveVector = transform.forward;
            }
        }
        else
        {
            // With no walk direction the normalized zero vector stays zero, so only external move
            // vectors displace the actor.
            moveVector = Vector3.zero;
        }

        moveVector.y = 0;	// remove o componente Y do forward
        // Example: speed 5, facing (1,0,0), external (0,0,2), deltaTime 0.02 gives (0.1,0,0.04).
        Vector3 newpos = (moveVector.normalized * m_moveSpeed.Value + GetMoveVector()) * Time.deltaTime;
        Move(newpos);
    }
    protected void Move(Vector3 dir)
    {
        if (m_cc != null && m_cc.enabled)
        {
            m_cc.Move(dir);
        }
    }

    public void LockWalking(bool p_lock)
    {
        m_isLockedWalking = p_lock;
    }

    /// <summary>
    /// Esse metodo olha pra m_colliderRisen, ou seja, ele sempre eleva o collider em 10 unidades
    /// nao implementei para altura arbitraria porque nao me pareceu necessario
    /// </summary>
    public void RaiseCollider(bool p_toggle)
    {
        // Repeated calls with the same value are no-ops, so the 10 unit offset never stacks.
        if (p_toggle == m_colliderRisen)
            return;

        float sign = p_toggle ? 1 : -1;


        // change y
        m_cc.center += 10 * Vector3.up * sign;

        m_colliderRisen = p_toggle;
    }

    public void SetStrafing(bool p_strafing)
    {
        if (!p_strafing)
        {
            // Resetting to the current facing leaves Update nothing to turn toward when strafing
            // ends.
            m_turningTarget = transform.forward;            
        }

        m_isStrafing = p_strafing;
    }

    public virtual void StartMoving()
    {
        this.m_isMoving = true;
        this.Actor.TriggerEvent(EEvents.ON_START_MOVING);
    }

    public virtual void StopMoving()
    {
        this.m_isMoving = false;
        this.Actor.TriggerEvent(EEvents.ON_STOP_MOVING);
    }

    public void TurnTo(Vector3 dir)
    {
        // Copying the current forward's y keeps the slerp from tilting the actor up or down.
        dir.y = transform.forward.y;
        m_turningTarget = dir;
        m_isTurning = true;
    }
    public void InstantTurnTo(Vector3 dir)
    {

        transform.forward = dir.normalized;
        this.m_turningTarget = dir.normalized;
    }
    public void StopTurning()
    {
        m_isTurning = false;
    }

    public float GetTurningSpeed()
    {
        return m_turnSpeed.Value;
    }
    public void SetTurningSpeed(float p_turningSpeed)
    {
        m_turnSpeed.Value = p_turningSpeed;
    }

    public void SetTurningSpeedToDefault()
    {
        m_turnSpeed.Revert();
    }


    public void AffectTurnSpeed(float p_turnSpeedDelta)
    {
        // Clamped at 0 so a large negative delta cannot reverse turning.
        m_turnSpeed.Value = Mathf.Max(0, m_turnSpeed.Value + p_turnSpeedDelta);
    }
    public void AffectTurnSpeedByPercentage(float p_percentage)
    {
        m_turnSpeed.AffectByPercentage(p_percentage);
    }

    public void AffectMoveSpeedByValue(float speedDelta)
    {
        m_moveSpeed.AffectByValue(speedDelta);
    }

    public void AffectMoveSpeedByPercentage(float percentage)
    {
        m_moveSpeed.AffectByPercentage(percentage);
    }
    public void AddMoveVector(Vector3 vector)
    {
        m_moveVector += vector;
    }
    public void AddNewMoveVector(CMoveVector p_existing)
    {
        m_moveVectorList.Add(p_existing);
    }
    /// <summary>
    /// A zero initial value leaves the vector unregistered until a non-zero value is set.
    /// </summary>
    public CMoveVector AddNewMoveVector(Vector3 p_initialValue)
    {
        CMoveVector vect = AddNewMoveVector();

        vect.Value = p_initialValue;

        return vect;
    }
    /// <summary>
    /// The new vector is not added to the list here; the Value setter registers it once it becomes
    /// non-zero.
    /// </summary>
    public CMoveVector AddNewMoveVector()
    {
        return new CMoveVector(this);
    }
    public void RemoveMoveVector(CMoveVector p_moveVector)
    {
        if (p_moveVector == null)
            return;

        m_moveVectorList.Remove(p_moveVector);
    }

    public Vector3 GetMoveVector()
    {
        Vector3 vect = m_moveVector;
        foreach (CMoveVector moveVector in m_moveVectorList)
        {
            vect += moveVector.Value;
        }

        return vect;
    }

    public bool IsMoving()
    {
        // Locked walking counts as moving even after StopMoving.
        return this.m_isMoving || this.m_isLockedWalking;
    }

    public void SetFloorAttached(bool val)
    {
        m_floorAttached = val;
    }
}

/// <summary>
/// A handle whose Value is summed into the motor's movement only while non-zero; m_active keeps it
/// from being added twice or removed when absent.
/// </summary>
public class CMoveVector
{
    protected CBaseMotorEngine m_motorEngine;    
    protected bool m_active;

    protected Vector3 m_moveVector = Vector3.zero;

    public CMoveVector(CBaseMotorEngine p_motorEngine)
    {
        m_motorEngine = p_motorEngine;
    }

    public Vector3 Value
    {
        get
        {
            return m_moveVector;
        }
        set
        {
            if (value == Vector3.zero)
            {
                if (m_active)
                {
                    m_active = false;
                    m_motorEngine.RemoveMoveVector(this);
                }
            }
            else
            {
                if (!m_active)
                {
                    m_active = true;
                    m_motorEngine.AddNewMoveVector(this);
                }
            }
            m_moveVector = value;
        }
    }
}
