/*
 * Performs a dodge roll as a sequence of calls at 24-per-second frame marks. Release turns toward
 * the joystick and starts part of the movement. Thrust adds the rest and starts breaking props.
 * Impact removes the full roll velocity and frees the rules, and end finishes through CleanUp.
 * m_rollVector sums every move vector added, so CleanUp can subtract whatever is left on an early
 * interrupt. Rolling again soon after the last one builds penalties that can make the hero tired.
 */
using UnityEngine;

public class CRollTool : CBaseBrainTool {
    public float m_rollPower;
    public float m_rollThrust;

    public float m_rollHitRadius;
    public LayerMask m_rollHitLayers;
    public float m_forwardHitDelta;

    public int m_rollReleaseFrame;
    public int m_rollThrustFrame;
    public int m_rollImpactFrame;
    public int m_rollEndFrame;

    private bool m_isRolling;
    private Vector3 m_rollDirection;
    /// <summary>
    /// Net velocity the roll has added to the motor so far; it returns to zero after impact.
    /// </summary>
    private Vector3 m_rollVector = Vector3.zero;
    private int m_rollPenaltys;
    private float m_lastRoll;
    private bool m_isRollHitting;

    private IRulesSemaphore m_mainSem, m_turnSem;

    private CCriticalComponent.CAsyncOpBundle m_callBundle;

    public void Awake() {
        m_mainSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.CAST });
        m_turnSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.TURN });

        // Any INTERRUPT_ALL event cancels a roll in progress.
        Actor.RegisterCallback(EEvents.INTERRUPT_ALL, delegate (EEvents id, object data) {
            Interrupt();
        });
    }

    public void Update() {
        // Between thrust and impact, breakable props in front of the actor are destroyed every
        // frame.
        if (m_isRollHitting) {
            RollHit();
        }
    }

    #region public methods
    public override void Use() {
        Roll();
    }

    public override void Interrupt() {
        if (IsOnCourse()) {
            InterruptRoll();
        }
    }

    public override bool IsOnCourse() {
        return m_isRolling;
    }

    public override bool CanUse() {
        return !IsOnCourse() && Actor.CanAnd(ERules.ROLL);
    }
    #endregion

    #region private methods
    private void RollHit() {
        Collider[] colliders = Physics.OverlapSphere(Actor.transform.position + Actor.transform.forward * m_forwardHitDelta, m_rollHitRadius, m_rollHitLayers.value);
        colliders = CGameplayUtilities.GetAliveActors(colliders);

        // Roll hit
        foreach (Collider c in colliders) {
            // Only colliders carrying a CBreakablePropActor are affected; other live actors are
            // ignored.
            CActor otherActor = c.GetComponent<CBreakablePropActor>();

            if (otherActor != null) {
                otherActor.ExternalExecute(new CDesignDeathCmd(Actor));
            }
        }
    }

    private void InterruptRoll() {
        Actor.TriggerEvent(EEvents.ON_ROLL_INTERRUPT);
        CleanUp();
    }

    private void CleanUp() {
        // Guard so the roll state is torn down once, whether RollEnd or an interrupt reaches it
        // first.
        if (!IsOnCourse()) {
            return;
        }
        m_isRollHitting = false;
        m_isRolling = false;
        m_turnSem.Unlock();
        m_mainSem.Unlock();
        // Removes exactly what is still applied; after impact m_rollVector is zero, so this leaves
        // the motor unchanged.
        Actor.m_motorEngine.AddMoveVector(-m_rollVector);
        if (m_callBundle != null) {
            m_callBundle.Cancel();
            m_callBundle = null;
        }
    }

    private void Roll() {
        if (!Actor.CanAnd(ERules.ROLL)) {
            return;
        }

        m_mainSem.Lock();
        m_isRolling = true;
        m_rollVector = Vector3.zero;

        Actor.TriggerEvent(EEvents.ON_ROLLING);

        // The other three calls join this call's bundle, so a single Cancel stops all pending
        // phases; for example, frame 6 fires at 0.25 s.
        m_callBundle = CallAsync(((float)m_rollReleaseFrame)/24, delegate() {
            RollRelease();
        });

        CallAsync((float)m_rollThrustFrame / 24, delegate () {
            RollThrust();
        }, m_callBundle);

        CallAsync((float)m_rollImpactFrame / 24, delegate () {
            RollImpact();
        }, m_callBundle);

        CallAsync((float)m_rollEndFrame / 24, delegate () {
            RollEnd();
        }, m_callBundle);
    }

    private void RollRelease() {
        CHeroInputBrain brain = GetComponent<CHeroInputBrain>();
        if (brain && brain.enabled && !brain.isOnBreak) {
            Vector3 currDir = brain.GetGameplayJoystick().GetDirection();
            currDir = CUnityUtils.InputDirectionToWorld(currDir, transform);

            if (currDir != Vector3.zero) {
                Actor.InstantTurnTo(currDir);
            }
        }
        m_rollDirection = Actor.transform.forward;

        // A roll released within K_SAFE_ROLL_INTERVAL of the previous one adds a penalty; a slower
        // roll resets the count.
        if (Time.time - m_lastRoll <= CGlobalDesignVariables.K_SAFE_ROLL_INTERVAL) {
            m_rollPenaltys++;
        } else {
            m_rollPenaltys = 0;
        }
        m_lastRoll = Time.time;
        m_turnSem.Lock();
        // Power is split between release and thrust; with power 20 and thrust 0.25, release adds
        // 15, thrust adds 5, and impact subtracts 20, leaving zero.
        m_rollVector += m_rollDirection * m_rollPower * (1 - m_rollThrust);
        Actor.m_motorEngine.AddMoveVector(m_rollDirection * m_rollPower * (1 - m_rollThrust));
    }

    private void RollThrust() {
        Actor.m_motorEngine.AddMoveVector(m_rollDirection * m_rollPower * m_rollThrust);
        m_rollVector += m_rollDirection * m_rollPower * m_rollThrust;
        m_isRollHitting = true;
    }

    private void RollImpact() {
        m_isRollHitting = false;
        m_turnSem.Unlock();
        m_mainSem.Unlock();
        Actor.m_motorEngine.AddMoveVector(-m_rollDirection * m_rollPower);
        m_rollVector += -m_rollDirection * m_rollPower;

        // Reaching the limit resets the count, applies the tired status and raises the end event
        // once its duration has passed.
        if (m_rollPenaltys >= CGlobalDesignVariables.K_MAX_ROLLS_BEFORE_TIRED) {
            m_rollPenaltys = 0;
            Actor.TriggerEvent(EEvents.ON_HERO_TIRED_START);
            Actor.AddStatus(new CStatusTired(Actor, CGlobalDesignVariables.K_TIRED_DURATION, CGlobalDesignVariables.K_TIRED_SLOW_POWER, false));
            CallAsync(CGlobalDesignVariables.K_TIRED_DURATION, delegate () {
                Actor.TriggerEvent(EEvents.ON_HERO_TIRED_END);
            });
        }
    }

    private void RollEnd() {
        Actor.TriggerEvent(EEvents.ON_ROLL_INTERRUPT);
        CleanUp();
    }
    #endregion

    #region accessors
    #endregion
}
