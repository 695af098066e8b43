/*
 * A timed tool cycle shared by subclasses. Use moves the tool from IDLE to WORKING and calls OnUse
 * and OnBegin. OnDeploy runs after the deploy delay and OnEnd after the end delay, then the tool
 * enters cooldown before returning to IDLE. m_actualBundle holds the one pending timer for
 * whichever stage is active, so Interrupt, Reset and ForceReady cancel it before changing state.
 * Cooldown length scales with the actor's attack speed, and each return to IDLE through
 * EnterCooldown raises BRAIN_TOOL_COOLDOWN_REFRESH.
 */
using UnityEngine;


// Cooldown starts when all the actions are done.

public abstract class CClockedBrainTool : CBaseBrainTool, ICooldownTool
{
    public bool m_useFrame = false;
    public int m_deployDelayFrame = 0;
    public float m_deployDelay = 0;
    public float m_endDelay = 0;
    public float m_cooldown = 0;

    protected float m_realDeployDelay = 0;

    protected EClockedToolState m_toolState;

    private CCriticalComponent.CAsyncOpBundle m_actualBundle;

    protected virtual void Awake()
    {
        // Computed once here, so later changes to m_deployDelay or m_deployDelayFrame are not
        // picked up; frame mode divides by 24, e.g. 12 frames give 0.5 s.
        m_realDeployDelay = m_useFrame ? m_deployDelayFrame / 24.0f : m_deployDelay;
        Actor.RegisterCallback(EEvents.INTERRUPT_ALL, (id, data) => Interrupt());
    }

    public override void Use()
    {
        // Only the local owner of this networked object runs the cycle.
        if (!CNetwork.IsMine(this))
        {
            return;
        }

        if (!CanUse())
        {
            return;
        }

        // OnUse runs before the delays are read, so an override can change m_realDeployDelay or
        // m_endDelay for this use.
        OnUse();

        m_toolState = EClockedToolState.WORKING;

        OnBegin();

        m_actualBundle = CallAsync(m_realDeployDelay, () =>
        {
            OnDeploy();

            m_actualBundle = CallAsync(m_endDelay, () =>
            {
                OnEnd();

                EnterCooldown(1.0f);
            });
        });
    }

    public void EnterCooldown (float percentage)
    {
        if (m_cooldown == 0) {
            m_toolState = EClockedToolState.IDLE;
            Actor.TriggerEvent(EEvents.BRAIN_TOOL_COOLDOWN_REFRESH, this);
            return;
        }

        m_toolState = EClockedToolState.ON_COOLDOWN;
        // The wait is m_cooldown × percentage × attack speed: 4 s at 0.5 with an attack speed of 1
        // waits 2 s.
        m_actualBundle = CallAsync(m_cooldown * percentage * Actor.GetAttackSpeed(), () =>
        {
            m_toolState = EClockedToolState.IDLE;
            Actor.TriggerEvent(EEvents.BRAIN_TOOL_COOLDOWN_REFRESH, this);
        });
    }

    public override void Interrupt()
    {
        // Only a tool in WORKING is stopped. EnterCooldown leaves WORKING before OnInterrupt runs,
        // so the hook sees the tool already out of course.
        if (IsOnCourse())
        {
            if (m_actualBundle != null)
            {
                m_actualBundle.Cancel();
                m_actualBundle = null;
            }
            EnterCooldown(1.0f);

            OnInterrupt();
        }
    }

    public virtual void Reset()
    {
        if (IsOnCourse())
        {
            return;
        }

        // Restarts the full cooldown from now and drops any time already waited; Reset(perc) does
        // the same for a fraction of the cooldown.
        if (m_actualBundle != null) {
            m_actualBundle.Cancel();
            m_actualBundle = null;
        }
        EnterCooldown(1.0f);
    }

    public virtual void Reset (float perc) {
        if (IsOnCourse()) {
            return;
        }

        if (m_actualBundle != null) {
            m_actualBundle.Cancel();
            m_actualBundle = null;
        }
        EnterCooldown(perc);
    }

    public virtual void ForceReady ()
    {
        if (IsOnCourse()) {
            return;
        }

        if (m_actualBundle != null) {
            m_actualBundle.Cancel();
            m_actualBundle = null;
        }
        // Sets IDLE directly, without raising the cooldown refresh event.
        m_toolState = EClockedToolState.IDLE;
    }

    public override bool IsOnCourse()
    {
        return m_toolState == EClockedToolState.WORKING;
    }

    public override bool CanUse()
    {
        return m_toolState == EClockedToolState.IDLE;
    }

    public bool IsOnCooldown()
    {
        return m_toolState == EClockedToolState.ON_COOLDOWN;
    }

    public EClockedToolState GetToolState()
    {
        return m_toolState;
    }

    protected virtual void OnUse()
    {
    }

    protected virtual void OnBegin()
    {
    }

    protected virtual void OnDeploy()
    {
    }

    protected virtual void OnEnd()
    {
    }

    protected virtual void OnInterrupt()
    {
    }

    public void SetCooldown (float newCooldown)
    {
        m_cooldown = newCooldown;
    }

    public float GetCooldown () {
        return m_cooldown;
    }

    public float GetCurrentTime () {
        if (m_toolState == EClockedToolState.IDLE) {
            return 0;
        }
        if (m_toolState == EClockedToolState.WORKING) {
            // While working, the full cooldown is reported as the time left; on cooldown it is the
            // pending timer's remaining time.
            return m_cooldown;
        }
        return m_actualBundle.TimeLeft();
    }

    #region ICooldownTool implementation

    CActor ICooldownTool.Actor
    {
        get
        {
            return this.Actor;
        }
    }

    #endregion
}
