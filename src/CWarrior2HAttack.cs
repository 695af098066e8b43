using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CWarrior2HAttack : CClockedBrainTool, IRangedTool, ICriticalTool
{
    /// <summary>
    /// Probability of a critical hit.
    /// </summary>
    public float m_criticalChance = 0.1f;

    /// <summary>
    /// Prefab of a Attack hit info.
    /// </summary>
    public GameObject m_attackHitInfo;

    /// <summary>
    /// Prefab of a Critical hit info.
    /// </summary>
    public GameObject m_criticalHitInfo;

    /// <summary>
    /// Prefab of the final Attack hit info.
    /// </summary>
    public GameObject m_finalAttackHitInfo;

    /// <summary>
    /// Prefab of the final Attack critical hit info.
    /// </summary>
    public GameObject m_finalAttackCriticalHitInfo;

    /// <summary>
    /// Layers to detect hits from.
    /// </summary>
    public LayerMask m_layers;

    /// <summary>
    /// Max targets to hit per attack.
    /// </summary>
    public int m_maxTargets;

    /// <summary>
    /// Frame of deployment when the heavy attack is used.
    /// </summary>
    public int m_heavyDeployDelayFrame = 6;

    /// <summary>
    /// Probability of the final attack to cause a critical.
    /// </summary>
    public float m_finalAttackCriticalChance = 0.2f;

    /// <summary>
    /// Length of the combo.
    /// </summary>
    public int m_comboLength = 3;

    /// <summary>
    /// Max targets to can get hit by the final attack.
    /// </summary>
    public int m_comboFinalAttackMaxTargets;

    /// <summary>
    /// Frame into the animation of when the spinning starts.
    /// </summary>
    public int m_comboFinalLeftFrame;

    /// <summary>
    /// Frame into the animation of when the spinning ends.
    /// </summary>
    public int m_comboFinalRightFrame;

    /// <summary>
    /// Counter used for the combo length.
    /// </summary>
    private float m_comboCounter;

    /// <summary>
    /// Delta of turn speed for the motor according to the reference
    /// </summary>
    private float m_currentTurnSpeedDelta;

    /// <summary>
    /// Turn speed of the motor as where it starts (reference value)
    /// </summary>
    private float m_referenceTurnSpeed;

    /// <summary>
    /// List of already hitted actors on a particular attack.
    /// </summary>
    private ArrayList m_alreadyHitted = new ArrayList();

    /// <summary>
    /// Turn speed during attack.
    /// </summary>
    public float m_attackTurnSpeed = 4f;

    /// <summary>
    /// Turn speed during the heavy attack.
    /// </summary>
    public float m_heavyAttackTurnSpeed = 4f;

    /// <summary>
    /// Attacking radius.
    /// </summary>
    public float m_radius = 3f;

    /// <summary>
    /// Offset from character to center the attack sphere place.
    /// </summary>
    public float m_range = 4f;

    /// <summary>
    /// Frame of the step start on the light attack.
    /// </summary>
    public int m_stepStartFrame;

    /// <summary>
    /// Frame of the step start on the heavy attack.
    /// </summary>
    public int m_stepStartFrameHeavy;

    /// <summary>
    /// Step time of light attack.
    /// </summary>
    public float m_stepTime = 0.25f;

    /// <summary>
    /// Step time of heavy attack.
    /// </summary>
    public float m_stepHeavyTime = 0.6f;

    /// <summary>
    /// Step speed of light attack.
    /// </summary>
    public float m_stepSpeed = 10f;

    /// <summary>
    /// Step speed of heavy attack.
    /// </summary>
    public float m_stepSpeedHeavy = 12f;
    
    /// <summary>
    /// Time for the combo to reset.
    /// </summary>
    public float m_comboTimeLimit;

    /// <summary>
    /// Last time an attack was done used to get if the combo is still in use or was reset.
    /// </summary>
    private float m_lastComboTime;

    /// <summary>
    /// Boolean to evaluate if the heavy attack is to be used.
    /// </summary>
    private bool m_heavy;

    /// <summary>
    /// Semaphore for rules.
    /// </summary>
    private IRulesSemaphore m_sem;

    /// <summary>
    /// Move vector for the motorEngine.
    /// </summary>
    private CMoveVector m_moveVector;

    /// <summary>
    /// Current stepping speed.
    /// </summary>
    private float m_currentStepSpeed;

    /// <summary>
    /// Whether it's stepping or not.
    /// </summary>
    private bool m_stepping;

    /// <summary>
    /// Async manager for the steps.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_stepBundle;

    /// <summary>
    /// Async manager for the spin attack.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_spinBundle;

    /// <summary>
    /// Whether the next attack be a critical or not.
    /// </summary>
    private bool m_nextCritical;

    /// <summary>
    /// Counter for hitted actors on the spin attack
    /// </summary>
    private int m_hitted;

    private void Awake()
    {
        base.Awake();

        m_sem = Actor.GetRules().GetSemaphore(new ERules[]{
            ERules.WALK,
            ERules.CAST,
            ERules.GRAB,
            ERules.RIDE,
            ERules.ROLL
        });
        m_moveVector = Actor.m_motorEngine.AddNewMoveVector();
        m_lastComboTime = Mathf.Infinity;
        m_heavy = false;

        m_referenceTurnSpeed = Actor.m_motorEngine.GetTurningSpeed();
    }

    protected override void OnUse()
    {
        m_sem.Lock();
        // The combo restarts at its first hit on the first use or when the gap since the last
        // light deploy exceeds limit plus end delay plus cooldown.
        if (m_lastComboTime == Mathf.Infinity || Time.time - m_lastComboTime > m_comboTimeLimit + m_endDelay + m_cooldown) 
        {
            m_comboCounter = 1f;
        }
    }

    protected override void OnBegin()
    {
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        if (isFinalComboAttack())
        {
            SetTurnSpeed(m_heavyAttackTurnSpeed);
            Actor.TriggerEvent(EEvents.ON_WARRIOR_HEAVY_ATTACK);
            m_heavy = true;
            StartStep();
            // Frame numbers are converted to seconds assuming 24 frames per second; frame 6 gives
            // 0.25 s.
            m_realDeployDelay = m_heavyDeployDelayFrame / 24f;

            // The final attack hits through the spin schedule, not in OnDeploy, so the counter is
            // not advanced by the heavy path here.
            StartSpinAttack();
        }
        else
        {
            SetTurnSpeed(m_attackTurnSpeed);
            Actor.TriggerEvent(EEvents.ON_WARRIOR_LIGHT_ATTACK);
            m_heavy = false;
            StartStep();
            m_realDeployDelay = m_deployDelayFrame / 24f;
        }
    }

    protected override void OnDeploy()
    {
        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);

        if (!isFinalComboAttack())
        {
            Actor.TriggerEvent(EEvents.ON_WARRIOR_LIGHT_ATTACK_DEPLOY, this);
            IList<CActor> f = Actor.GetFaction().GetAllIHitInRange(
                GetHitPosition(),
                m_radius
            );
            Collider[] hitCand = CGameplayUtilities.GetAliveActors(f);
            CBaseCmd cmd;
            if (Random.value < m_criticalChance)
            {
                cmd = m_criticalHitInfo.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
                cmd.m_critical = true;
                m_nextCritical = true;
            }
            else
            {
                cmd = m_attackHitInfo.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
            }
            cmd.Origin = this.transform.position;
            m_alreadyHitted.Clear();
            int hittedTargets = m_maxTargets;
            hitCand = CGameplayUtilities.SortDistancesBottomUp(this.transform.position, hitCand);
            foreach (Collider col in hitCand)
            {
                if (hittedTargets <= 0)
                    break;

                CActor actor = col.GetComponent<CActor>();
                if (actor == null || m_alreadyHitted.Contains(actor))
                    continue;

                m_alreadyHitted.Add(actor);
                actor.ExternalExecute(cmd);
                Actor.TriggerEvent(EEvents.INTERACTION_HIT, actor.collider);
                // A CDragonShieldActor stops the loop: the target count is forced to zero and then
                // decremented, so no further targets are hit.
                if (actor is CDragonShieldActor)
                {
                    hittedTargets = 0;
                }
                hittedTargets--;
            }
            
            // With a length of 3 the counter goes 1, 2, 0; zero marks the final attack. Light
            // deploys advance it here; the heavy deploy advances it from zero back to the start
            // of the combo.
            m_comboCounter = ((m_comboCounter + 1f) % m_comboLength);
            m_lastComboTime = Time.time;
        }
        else
        {
            Actor.TriggerEvent(EEvents.ON_WARRIOR_HEAVY_ATTACK_DEPLOY, this);
            m_comboCounter = ((m_comboCounter + 1f) % m_comboLength);
        }
    }

    protected override void OnEnd()
    {
        CleanUp();
    }

    protected override void OnInterrupt()
    {
        CleanUp();
    }

    private void CleanUp()
    {
        SetTurnSpeed(m_referenceTurnSpeed);
        m_sem.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
        InterruptStep();
    }

    public override void Interrupt()
    {
        // An interrupt drops the combo; the next use starts from the first light hit.
        m_comboCounter = 1f;
        m_lastComboTime = Mathf.Infinity;
        if (m_spinBundle != null)
        {
            m_spinBundle.Cancel();
            m_spinBundle = null;
        }

        base.Interrupt();
    }

    private void InterruptStep()
    {
        if (m_stepping)
        {
            m_stepping = false;
            m_moveVector.Value = Vector3.zero;
        }
        if (m_stepBundle != null)
        {
            m_stepBundle.Cancel();
            m_stepBundle = null;
        }
    }

    private void StartStep()
    {
        // Any running step is cancelled first so two steps never stack on the move vector.
        InterruptStep();
        float stepTime = m_heavy ? m_stepHeavyTime : m_stepTime;
        int stepStart = m_heavy ? m_stepStartFrameHeavy : m_stepStartFrame;
        m_currentStepSpeed = m_heavy ? m_stepSpeedHeavy : m_stepSpeed;
        RaycastHit hitInfo;
        float dist = (m_radius + m_range) / 2;

        // No step is taken when something on m_layers is within half of radius plus range ahead;
        // with defaults that is 3.5 units.
        if (Physics.SphereCast(base.transform.position + base.transform.up, 2, base.transform.forward, out hitInfo, dist, m_layers.value))
        {
            return;
        }

        // stepStart is a frame count passed to CallAsync without the 24 fps conversion used for
        // the deploy delay.
        m_stepBundle = CallAsync(stepStart, () =>
        {
            m_stepping = true;
            m_stepBundle = CallAsync(stepTime, () =>
            {
                InterruptStep();
            });
        });
    }

    private void Update()
    {
        if (m_stepping)
        {
            // Reapplied every frame so the step follows the facing as the actor turns.
            m_moveVector.Value = base.transform.forward * m_currentStepSpeed;
        }
    }

    /// <summary>
    /// Get hit position, center offset from base.transform.
    /// </summary>
    /// <returns>v3 position of the hit position.</returns>
    public Vector3 GetHitPosition()
    {
        return base.transform.position + base.transform.forward * m_range;
    }

    /// <summary>
    /// Bool to evaluate if the attack to do is the final attack.
    /// </summary>
    /// <returns>True as the final attack.</returns>
    protected bool isFinalComboAttack()
    {
        return (m_comboCounter == 0);
    }

    /// <summary>
    /// IRanged GetRange implementation.
    /// </summary>
    /// <returns>float for the range.</returns>
    public float GetRange()
    {
        // With radius 3 and range 4 this reports 5.5.
        return m_range + m_radius / 2;
    }

    /// <summary>
    /// Initializes the spin attack.
    /// </summary>
    private void StartSpinAttack()
    {
        m_hitted = m_comboFinalAttackMaxTargets;
        m_alreadyHitted.Clear();

        // Every frame between the left and right frames gets its own sphere check; total frames
        // plus one checks in all.
        int total = m_comboFinalRightFrame - m_comboFinalLeftFrame;
        m_spinBundle = CallAsync(m_comboFinalLeftFrame, () =>
        {
            m_spinBundle = null;
            ActivateCollider(0, total);
            for (int i = 1; i <= total; ++i)
            {
                // Copied into a local so each scheduled call keeps its own frame index rather than
                // the shared loop variable.
                int j = i;
                m_spinBundle = CallAsync(i, () =>
                {
                    ActivateCollider(j, total);
                }, m_spinBundle);
            }
        });

    }

    /// <summary>
    /// Calculates the position of the hit center form the running time.
    /// </summary>
    /// <param name="index">Total of the current spined frames.</param>
    /// <param name="total">Expected frames count.</param>
    private void ActivateCollider(int index, int total)
    {
        //We go from 180 to 0 degrees
        float theta = (180f - (index * 180f / (float)total)) * Mathf.Deg2Rad;
        // The sphere centre sweeps a half circle of radius m_range: index 0 is to the left, the
        // midpoint straight ahead, the last index to the right.
        ActivateCollider(
            base.transform.position
            + (base.transform.forward * Mathf.Sin(theta)
            + base.transform.right * Mathf.Cos(theta)) * m_range
        );
    }

    /// <summary>
    /// Do the hit for spin attack from an position.
    /// </summary>
    /// <param name="hitPos">Position from where to detect target hitted.</param>
    private void ActivateCollider(Vector3 hitPos)
    {
        Collider[] hitCand= Physics.OverlapSphere(
            hitPos,
             m_radius / (float)2,
            m_layers.value
        );
        CBaseCmd cmd;
        // Each sweep check rolls the ordinary critical chance, not m_finalAttackCriticalChance.
        if (Random.value < m_criticalChance)
        {
            cmd = m_finalAttackCriticalHitInfo.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
            cmd.m_critical = true;
        }
        else
        {
            cmd = m_finalAttackHitInfo.GetComponent<CBaseCmdUnity>().GetCommand(Actor);
        }

        cmd.Origin = this.transform.position;
        hitCand = CGameplayUtilities.SortDistancesBottomUp(this.transform.position, hitCand);
        foreach (Collider col in hitCand)
        {
            // m_hitted and m_alreadyHitted span the whole spin, so the target cap and one hit per
            // actor apply across all sweep checks.
            if (m_hitted <= 0)
                break;

            CActor actor = col.GetComponent<CActor>();
            if (actor == null || m_alreadyHitted.Contains(actor))
                continue;

            m_alreadyHitted.Add(actor);
            Actor.TriggerEvent(EEvents.INTERACTION_HIT, col);
            actor.ExternalExecute(cmd);
            
            if (actor is CDragonShieldActor)
            {
                m_hitted = 0;
            }
            m_hitted--;
        }
    }

    /// <summary>
    /// Set the TurnSpeed for an attack.
    /// </summary>
    /// <param name="p_turnSpeed">TurnSpeed to be used.</param>
    protected void SetTurnSpeed(float p_turnSpeed)
    {
        // The previous delta is removed before the new one is applied, so the motor's turn speed
        // is always the reference speed plus one attack delta, not an accumulation.
        Actor.m_motorEngine.AffectTurnSpeedByPercentage(-1f * m_currentTurnSpeedDelta);
        // A turn speed of 4 against a reference of 8 gives a delta of -0.5.
        m_currentTurnSpeedDelta = p_turnSpeed / m_referenceTurnSpeed - 1f;
        Actor.m_motorEngine.AffectTurnSpeedByPercentage(m_currentTurnSpeedDelta);
    }

    /// <summary>
    /// ICritical ChangeCriticalChange implementation.
    /// </summary>
    /// <param name="delta">Temp buff of critical change.</param>
    public void ChangeCriticalChance(float delta)
    {
        m_criticalChance += delta;
    }
}
