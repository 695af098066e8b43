using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CWarriorAttack : CClockedBrainTool, IRangedTool, ICriticalTool
{
    /// <summary>
    /// Probability of a critical hit.
    /// </summary>
    public float m_criticalChance = 0.1f;
    /// <summary>
    /// Reference to the area to hit.
    /// </summary>
    public CInsideColliderCheck m_attackArea;
    /// <summary>
    /// Hits information.
    /// </summary>
    public GameObject m_attackHitInfo;
    /// <summary>
    /// Hits information.
    /// </summary>
    public GameObject m_criticalHitInfo;
    /// <summary>
    /// Hits information.
    /// </summary>
    public GameObject m_finalAttackHitInfo;
    /// <summary>
    /// Hits information.
    /// </summary>
    public GameObject m_finalAttackCriticalHitInfo;
    /// <summary>
    /// Max targets to hit.
    /// </summary>
    public int m_maxTargets;
    /// <summary>
    /// Probability of the final attack to cause a critical.
    /// </summary>
    public float m_finalAttackCriticalChance = 0.2f;
    /// <summary>
    /// Length of the combo.
    /// </summary>
    public int m_comboLength = 3;
    /// <summary>
    /// Turn speed during attack.
    /// </summary>
    public float m_attackTurnSpeed = 5f;
    /// <summary>
    /// Turn speed during the heavy attack.
    /// </summary>
    public float m_heavyAttackTurnSpeed = 5f;
    /// <summary>
    /// Step time of light attack.
    /// </summary>
    public float m_stepTime = 0.25f;
    /// <summary>
    /// Step time of heavy attack.
    /// </summary>
    public float m_stepHeavyTime = 0.6f;
    /// <summary>
    /// Max targets to can get hit by the final attack.
    /// </summary>
    public int m_comboFinalAttackMaxTargets;
    /// <summary>
    /// Frame of the step on the light attack.
    /// </summary>
    public int m_stepDeployFrame;
    /// <summary>
    /// Frame of the step on the heavy attack.
    /// </summary>
    public int m_heavyStepDeployFrame;
    /// <summary>
    /// step speed of light attack.
    /// </summary>
    public float m_stepSpeed = 10f;
    /// <summary>
    /// step speed of heavy attack.
    /// </summary>
    public float m_stepSpeedHeavy = 12f;
    /// <summary>
    /// Frame of deployment when the heavy attack is used.
    /// </summary>
    public int m_comboFinalDeployFrame;
    /// <summary>
    /// End delay duration when the heavy attack is used.
    /// </summary>
    public float m_heavyEndDelay = 0.6f;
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
    /// Time for the combo to reset.
    /// </summary>
    public float m_comboTimeLimit;
    /// <summary>
    /// Last time an attack was done used to get if the combo is still in use or was reset.
    /// </summary>
    private float m_lastComboTime;
    /// <summary>
    /// Delay buffer to store the original value.
    /// </summary>
    private float m_delayBuffer;
    /// <summary>
    /// Scheduled stop of steping.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_scheduledStepStop;
    /// <summary>
    /// Rule semaphore.
    /// </summary>
    private IRulesSemaphore m_sem;
    /// <summary>
    /// MoveVector for the motorEngine.
    /// </summary>
    private CMoveVector m_moveVector;
    /// <summary>
    /// Whether the guy's stepping or not.
    /// </summary>
    private bool m_stepping;
    /// <summary>
    /// Whether the next attack be a critical or not.
    /// </summary>
    private bool m_nextCritical;
    /// <summary>
    /// List of already hitted actors on a particular attack.
    /// </summary>
    private ArrayList m_alreadyHitted = new ArrayList();
    /// <summary>
    /// Current stepping speed.
    /// </summary>
    private float m_currentSteppingSpeed;

    private void Awake()
    {
        base.Awake();
        // Stores the configured end delay because the heavy attack overwrites m_endDelay and the
        // light attack restores it.
        m_delayBuffer = m_endDelay;
        m_sem = this.Actor.GetRules().GetSemaphore(new ERules[]{
            ERules.WALK,
            ERules.CAST,
            ERules.GRAB,
            ERules.RIDE,
            ERules.ROLL
        });
        m_lastComboTime = Mathf.Infinity;
        m_moveVector = this.Actor.m_motorEngine.AddNewMoveVector();
        
        if (m_attackArea.renderer)
        {
            m_attackArea.renderer.enabled = false;
        }
        m_referenceTurnSpeed = Actor.m_motorEngine.GetTurningSpeed();
    }

    protected void Update()
    {
        if (!m_stepping)
            return;
        m_moveVector.Value = this.transform.forward * m_currentSteppingSpeed;
    }

    protected override void OnUse()
    {
        m_sem.Lock();
        if (m_lastComboTime == Mathf.Infinity || Time.time - m_lastComboTime > m_comboTimeLimit + m_endDelay + m_cooldown)
        {
            m_comboCounter = 1f;
        }
    }

    protected override void OnBegin()
    {
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        if (m_attackArea.renderer)
        {
            m_attackArea.renderer.enabled = true;
        }
        if (isFinalComboAttack())
        {
            SetTurnSpeed(m_heavyAttackTurnSpeed);
            Actor.TriggerEvent(EEvents.ON_WARRIOR_HEAVY_ATTACK);
            m_scheduledStepStop = CallAsync(m_heavyStepDeployFrame / 24f, delegate
            {
                m_scheduledStepStop = null;
                Step(m_stepSpeedHeavy, m_stepHeavyTime);
            });
            m_realDeployDelay = m_comboFinalDeployFrame / 24f;
            // The heavy attack's longer end delay also counts in the combo reset window checked in
            // OnUse.
            m_endDelay = m_heavyEndDelay;
        }
        else
        {
            SetTurnSpeed(m_attackTurnSpeed);
            Actor.TriggerEvent(EEvents.ON_WARRIOR_LIGHT_ATTACK);
            m_scheduledStepStop = CallAsync(m_stepDeployFrame / 24f, delegate
            {
                m_scheduledStepStop = null;
                Step(m_stepSpeed, m_stepTime);
            });
            m_realDeployDelay = m_deployDelayFrame / 24f;
            m_endDelay = m_delayBuffer;
        }
    }

    protected override void OnDeploy()
    {
        if (!m_attackArea)
            return;

        int maxTargets;
        List<CBaseCmd> cmd;

        List<CActor> cmdList = new List<CActor>();

        List<GameObject> currentObject = m_attackArea.GetWhowsInside();
        // Walked backwards so RemoveAt does not skip entries; dead, non-actor and non-hittable
        // objects are dropped from the area's list.
        for (int i = currentObject.Count - 1; i >= 0; --i)
        {
            if (!currentObject[i])
                continue;

            CActor actor = currentObject[i].GetComponent<CActor>();
            if (!actor || actor.IsDead() || !this.Actor.GetFaction().IHit(actor.GetFaction()))
            {
                currentObject.RemoveAt(i);
                continue;
            }
            cmdList.Add(actor);
        }
        Collider[] hitCand = CGameplayUtilities.GetAliveActors(cmdList);
        cmd = this.GetComboBasedCommand();
        m_alreadyHitted.Clear();
        if (isFinalComboAttack())
        {
            maxTargets = m_comboFinalAttackMaxTargets;
        }
        else
        {
            maxTargets = m_maxTargets;
        }

        // Hit gets ordered to favor the close ones before the far ones.
        hitCand = CGameplayUtilities.SortDistancesBottomUp(this.transform.position, hitCand);

        // For each area `Enter` (indeed `Stay`) we will apply each hit command
        foreach (Collider col in hitCand)
        {
            if (maxTargets <= 0)
                break;

            CActor actor = col.GetComponent<CActor>();
            if (actor == null || m_alreadyHitted.Contains(actor))
                continue;

            m_alreadyHitted.Add(actor);

            if (EventEngine != null)
            {
                // On the final attack a sword-and-shield warrior raises no per-target hit event.
                if (!isFinalComboAttack() || !(Actor is CSwordAndShieldWarriorActor))
                    EventEngine.TriggerEvent(EEvents.INTERACTION_HIT, col);
            }

            for (int i = 0; i < cmd.Count; ++i)
            {
                actor.ExternalExecute(cmd[i]);
            }

            maxTargets--;
        }

        // Combo update.
        if (isFinalComboAttack())
        {
            Actor.TriggerEvent(EEvents.ON_WARRIOR_HEAVY_ATTACK_DEPLOY);
        }
        else
        {
            Actor.TriggerEvent(EEvents.ON_WARRIOR_LIGHT_ATTACK_DEPLOY);
        }
        // Unlike the two-handed attack, both light and final deploys advance the counter, so after
        // the final hit the combo wraps to its first light attack.
        m_comboCounter = ((m_comboCounter + 1f) % m_comboLength);
        m_lastComboTime = Time.time;
        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);
    }

    protected override void OnEnd()
    {
        m_sem.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
        InterruptStep();
        SetTurnSpeed(m_referenceTurnSpeed);
        if (m_attackArea.renderer)
        {
            m_attackArea.renderer.enabled = false;
        }
    }

    public override void Interrupt()
    {
        m_comboCounter = 1f;
        m_lastComboTime = Mathf.Infinity;

        base.Interrupt();
    }

    protected override void OnInterrupt()
    {
        m_sem.Unlock();
        Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
        InterruptStep();
        SetTurnSpeed(m_referenceTurnSpeed);
        if (m_attackArea.renderer)
        {
            m_attackArea.renderer.enabled = false;
        }
    }

    private void InterruptStep()
    {
        m_moveVector.Value = Vector3.zero;
        m_stepping = false;

        if (m_scheduledStepStop != null)
        {
            m_scheduledStepStop.Cancel();
            m_scheduledStepStop = null;
        }
    }

    protected void Step(float p_stepSpeed, float p_stepTime)
    {
        InterruptStep();

        List<GameObject> currentObject = m_attackArea.GetWhowsInside();
        bool wasStepping = false;
        // The step is skipped if any living actor is already inside the attack area, so the
        // warrior does not push into a target it can already reach.
        for (int i = 0; i < currentObject.Count; ++i)
        {
            CActor actor = currentObject[i].GetComponent<CActor>();
            if (actor && !actor.IsDead())
            {
                wasStepping = true;
                break;
            }
        }
        if ( wasStepping) {
            m_scheduledStepStop = null;
            return;
        }

        m_stepping = true;
        m_currentSteppingSpeed = p_stepSpeed;
        m_scheduledStepStop = CallAsync(p_stepTime, delegate
        {
            this.InterruptStep();
        });
    }

    private List<CBaseCmd> GetComboBasedCommand()
    {
        CBaseCmdUnity[] unityCmd;

        List<CBaseCmd> l_cmd = new List<CBaseCmd>();

        if (isFinalComboAttack())
        {
            if (UnityEngine.Random.value < m_finalAttackCriticalChance)
            {
                unityCmd = m_finalAttackCriticalHitInfo.GetComponents<CBaseCmdUnity>();
                m_nextCritical = true;
            }
            else
            {
                unityCmd = m_finalAttackHitInfo.GetComponents<CBaseCmdUnity>();
                m_nextCritical = false;
            }
        }
        else
        {
            if (UnityEngine.Random.value < m_criticalChance)
            {
                unityCmd = m_criticalHitInfo.GetComponents<CBaseCmdUnity>();
                m_nextCritical = true;
            }
            else
            {
                unityCmd = m_attackHitInfo.GetComponents<CBaseCmdUnity>();
                m_nextCritical = false;
            }
        }

        // Every command component on the chosen prefab is built; all share one origin and the same
        // critical flag.
        for (int i = 0; i < unityCmd.Length; ++i)
        {
            l_cmd.Add(unityCmd[i].GetCommand(Actor));
            l_cmd[i].Origin = this.transform.position;
            l_cmd[i].m_critical = m_nextCritical;
        }

        return l_cmd;
    }

    /// <summary>
    /// Set the TurnSpeed for an attack.
    /// </summary>
    /// <param name="p_turnSpeed">TurnSpeed to be used.</param>
    protected void SetTurnSpeed(float p_turnSpeed)
    {
        // The motor receives the net change from the current delta to the new one in a single
        // call, and the stored delta is kept in step with it.
        float newDelta = -1f * m_currentTurnSpeedDelta + (p_turnSpeed / m_referenceTurnSpeed - 1f);
        Actor.m_motorEngine.AffectTurnSpeedByPercentage(newDelta);
        m_currentTurnSpeedDelta += newDelta;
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
    /// <returns>Float as the range.</returns>
    public float GetRange()
    {
        // Reports 90% of the attack area's world Z scale as the reach.
        return m_attackArea.transform.lossyScale.z * 0.9f;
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
