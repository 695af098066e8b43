using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Melee claw attack: a short forward step, then every actor in the area gets the commands, up to
/// m_maxTargets.
/// </summary>
public class CRogueClawsAttack : CClockedBrainTool, IRangedTool
{
    #region Settings
    public CInsideColliderCheck m_attackArea;
    public float m_attackTurnSpeed = 5;
    /**how much time does the dash last on Begin */
    public float m_stepTime = 0.25f;
    /**how fast does the step go */
    public float m_stepSpeed = 10;
    /**at a critical damage, we do not use a damage multiplier but a different attackHitInfo */
    public GameObject m_attackHitInfo;
    /**The command to apply when attack is a critical hit */
    public GameObject m_criticalHitInfo;
    /**The chance of making a critical attack */
    public float m_criticalChance = 0.1f;
    /**Layers on which the rogue should not step in (in front of him) */
    public LayerMask m_layers;
    public int m_maxTargets;
    #endregion

    #region Members
    private bool m_stepping;
    private CCriticalComponent.CAsyncOpBundle m_scheduledStepStop;
    private IRulesSemaphore m_sem;
    private CMoveVector m_moveVector;
    private Vector3 m_appliedMoveDelta = Vector3.zero;
    private ArrayList m_alreadyHitted = new ArrayList();
    #endregion

    #region OverridenUntilPublic
    private void Awake()
    {
        base.Awake();
        m_sem = Actor.GetRules().GetSemaphore(ERules.WALK, ERules.ATTACK, ERules.CAST, ERules.GRAB, ERules.RIDE, ERules.ROLL);
    }

    protected override void OnUse()
    {
        // Locked at use and released in CleanUp, which runs on both end and interrupt.
        m_sem.Lock();
        Actor.m_motorEngine.SetTurningSpeed(m_attackTurnSpeed);
        // A move vector of its own drives the step; Update writes it while stepping.
        m_moveVector = Actor.m_motorEngine.AddNewMoveVector();
    }

    protected override void OnBegin()
    {
        Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
        StartStep();
        ActorMouseHelper.ActorMouseExtensionMethods.InstantTurnToMouse(this);
        m_attackArea.renderer.enabled = true;
    }

    protected override void OnDeploy()
    {
        Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK);
        // With m_maxTargets at 0 or below, nothing is hit.
        int leftTargets = m_maxTargets;
        List<GameObject> gameObjects = m_attackArea.GetWhowsInside();
        CBaseCmdUnity[] commandHolders;
        bool critical = false;

        //if we are in critical mode, pick a critical command instead.*/
        if (Random.value < m_criticalChance)
        {
            commandHolders = m_criticalHitInfo.GetComponents<CBaseCmdUnity>();
            critical = true;
        }
        else
        {
            commandHolders = m_attackHitInfo.GetComponents<CBaseCmdUnity>();
        }


        List<CBaseCmd> commands = new List<CBaseCmd>();
        for (int i = 0; i < commandHolders.Length; i++)
        {
            commands.Add(commandHolders[i].GetCommand(Actor));
            // Only works because commands and holders share indices as the list fills.
            commands[i].m_critical = critical;
        }

        // Several colliders of one actor can be inside; this list makes sure it is hit only once.
        m_alreadyHitted.Clear();

        foreach (GameObject target in gameObjects)
        {
            if (leftTargets <= 0)
            {
                break;
            }

            CActor actor = target.GetComponent<CActor>();
            if (actor == null || m_alreadyHitted.Contains(actor))
            {
                continue;
            }

            m_alreadyHitted.Add(actor);

            for (int i = 0; i < commands.Count; i++)
            {
                // Origin is the attacker's position, so knockback and direction effects point away
                // from it.
                commands[i].Origin = transform.position;
                actor.ExternalExecute(commands[i]);
            }

            if (actor as CDragonShieldActor)
            {
                // A dragon shield actor uses up all remaining targets: the hit lands but no one
                // after it is struck.
                leftTargets = 0;
            }

            leftTargets--;
        }

        //unlock the mouse
        ActorMouseHelper.ActorMouseExtensionMethods.ToggleFollowMouse(this, false);

    }

    protected override void OnEnd()
    {
        CleanUp();
    }

    protected override void OnInterrupt()
    {
        CleanUp();
    }

    #endregion

    /// <summary>
    /// Shared by end and interrupt so the lock, turn speed, mouse follow, step and area highlight
    /// are always reset together.
    /// </summary>
    protected void CleanUp()
    {
        m_sem.Unlock();
        Actor.m_motorEngine.SetTurningSpeedToDefault();
        ActorMouseHelper.ActorMouseExtensionMethods.ToggleFollowMouse(this, false);
        Actor.TriggerEvent(EEvents.ON_END_ATTACK);
        InterruptStep();
        m_attackArea.renderer.enabled = false;
    }

    #region Edit
    private void InterruptStep()
    {
        // Zeroing the vector stops any step movement at once, even before the timer fires.
        m_moveVector.Value = Vector3.zero;
        m_stepping = false;
        if (m_scheduledStepStop != null)
        {
            m_scheduledStepStop.Cancel();
            m_scheduledStepStop = null;
        }
    }
    /** This decides wether to step or not to step. If it does, it will start a step InterruptStep when it reaches its destination. */
    protected void StartStep()
    {
        //always interrrupt a step
        InterruptStep();

        RaycastHit hit;
        // The probe length is the attack area's forward offset.
        float range = m_attackArea.transform.localPosition.z;
        //dont do anything if the rogue has an obstacle infront of it. */
        if (Physics.Raycast(transform.position + transform.up * 0.5f, transform.forward, out hit, range, m_layers.value)) { return; }

        //multi disable step 
        if (Physics.Raycast(transform.position + transform.up * 0.5f + transform.right * 2, transform.forward, out hit, range, m_layers.value)) { return; }

        //multi disable step 
        if (Physics.Raycast(transform.position + transform.up * 0.5f - transform.right * 2, transform.forward, out hit, range, m_layers.value)) { return; }

        // Three rays, centre and 2 units to each side, must all be clear or there is no step.
        m_stepping = true;
        m_scheduledStepStop = CallAsync(m_stepTime, () =>
        {
            InterruptStep();
        });
    }
    protected void Update()
    {
        if (!m_stepping)
        {
            return;
        }

        // Written every frame while stepping, so the step follows the current facing.
        m_moveVector.Value = transform.forward * m_stepSpeed;
    }
    #endregion

    public Vector3 GetHitPosition()
    {
        return transform.position + transform.forward * m_attackArea.transform.localPosition.z;
    }

    public float GetRange()
    {
        // Reach is the area's forward offset plus half its world depth, so offset 1.5 with depth 1
        // gives 2.
        return m_attackArea.transform.localPosition.z + m_attackArea.transform.lossyScale.z / 2.0f;
    }
}
