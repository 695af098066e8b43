/*
 * Performs a forward jump that covers m_range over the end delay. Deploy raises the collider and
 * adds a forward move vector, and end or interrupt remove it, restore the collider and reset the
 * range to m_maxRange. The turn semaphore is locked either at use, through Use(true), or at begin
 * if it is still free.
 */
using UnityEngine;

public class CSpiderJump : CClockedBrainTool {
    public float m_maxRange;

    private IRulesSemaphore m_turnSem;

    private float m_range;
    public bool m_isJumping;
    
    private bool m_lockOnUse;


    /// <summary>
    /// Speed added at deploy, kept so the same amount can be subtracted later.
    /// </summary>
    float m_speedCount;

    private bool m_reducedCollider = false;

    protected override void Awake() {
        base.Awake();
        m_range = m_maxRange;
        m_turnSem = Actor.GetSemaphore(new ERules[]{ERules.TURN, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.CAST});   
    }

    #region public methods
    public override bool CanUse() {
        return base.CanUse() && Actor.CanAnd(ERules.TURN) && Actor.CanAnd(ERules.WALK);
    }

    public void SetRange(float range) {
        m_range = range;
    }

    /// <summary>
    /// Passing true makes OnUse take the turn lock before the jump begins.
    /// </summary>
    public void Use(bool lockOnUse) {
        m_lockOnUse = lockOnUse;
        base.Use();
    }

    #endregion

    #region template methods
    protected override void OnUse() {
        base.OnUse();
        if (m_lockOnUse) {
            m_turnSem.Lock();
            m_lockOnUse = false;
        }
    }

    protected override void OnBegin() {
        Actor.TriggerEvent(EEvents.PHOENIX_JUMP_START, this);
        // Skips locking when OnUse already holds the semaphore, avoiding a second lock.
        if (m_turnSem.IsFree()) {
            m_turnSem.Lock();
        }
    }
    #endregion

    #region accessors
    public float GetRange() {
        return m_range;
    }
    #endregion


    protected override void OnDeploy() {
        m_isJumping = true;
        if (!m_reducedCollider) {
            m_reducedCollider = true;
            Actor.m_motorEngine.RaiseCollider(true);
        }

        // Range divided by end delay, with a floor of 0.1 s; range 6 and delay 0.5 give 12
        // units/s, and a zero delay with range 6 gives 60.
        m_speedCount = m_range / Mathf.Max(m_endDelay, 0.1f);
        Actor.m_motorEngine.AddMoveVector(Actor.transform.forward * m_speedCount);
    }
    
    protected override void OnEnd() {
        Actor.m_motorEngine.AddMoveVector(-Actor.transform.forward * m_speedCount);
        if (m_reducedCollider) {
            Actor.m_motorEngine.RaiseCollider(false);
            m_reducedCollider = false;
        }
        // A range set through SetRange therefore applies to one jump only.
        m_range = m_maxRange;
        m_turnSem.Unlock();
        m_isJumping = false;

        Actor.TriggerEvent(EEvents.PHOENIX_JUMP_IMPACT);
    }

    protected override void OnInterrupt() {
        // Subtracts the speed only if deploy added it.
        if (m_isJumping) {
            Actor.m_motorEngine.AddMoveVector(-Actor.transform.forward * m_speedCount);
            m_isJumping = false;
        }
        m_range = m_maxRange;
        m_turnSem.Unlock();
        if (m_reducedCollider) {
            Actor.m_motorEngine.RaiseCollider(false);
            m_reducedCollider = false;
        }

        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
    }
}
