/*
 * Runs a hero melee attack that picks one of two modes when the swing begins: it teleports behind
 * a nearby eligible enemy for a backstab, or it steps forward and hits everything in a sphere
 * ahead. OnUse locks the main rules semaphore for the whole use. OnBegin chooses the mode and sets
 * the deploy delay, OnDeploy applies the damage, and OnEnd and OnInterrupt both go through
 * CleanUp, which releases the locks and undoes the invincibility or the step. While m_stepping is
 * set, Update moves the actor forward, and a scheduled call ends the step. Update also keeps
 * recent backstab times for an achievement check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ActorMouseHelper;

public class CRogueMeleeAttack : CClockedBrainTool, IRangedTool {
    public float m_normalEndDelay = 0.25f;
    public float m_backstabAngle = 30f;
    public int m_backstabDeployFrame = 8;
    public float m_backStabEndDelay = 0.4f;

    public float m_attackTurnSpeed = 5f;
    public GameObject m_attackHitInfo;
    public LayerMask m_layers;
    public float m_radius = 3f;
    public float m_backstabRange = 5f;
    public int m_maxTargets;
    public float m_range = 4f;
    public float m_stepTime = 0.25f;
    public float m_stepSpeed = 10f;
    private Vector3 m_appliedMoveDelta = Vector3.zero;
    /// <summary>
    /// Actors already struck by the current normal swing, so an actor with several colliders inside
    /// the sphere is hit only once.
    /// </summary>
    private ArrayList m_alreadyHitted = new ArrayList();
    private bool m_stepping;
    /// <summary>
    /// Handle to the pending call that ends the step, kept so InterruptStep can cancel it before it
    /// fires during a later step.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_scheduledStepStop;
    /// <summary>
    /// Holds walk, attack, cast, grab, ride and roll from OnUse until CleanUp.
    /// </summary>
    private IRulesSemaphore m_sem;
    /// <summary>
    /// Turn lock, taken when a backstab begins or right after a normal swing deploys, so the rogue
    /// keeps its facing until CleanUp.
    /// </summary>
    private IRulesSemaphore m_backSem;
    private bool m_isBackstabing;
    private Collider m_backstabTarget;
    private CBaseStatus m_invStatus;
    private CMoveVector m_moveVector;

    /// <summary>
    /// Times of backstab hits still inside the cooldown window; six of them trigger the achievement
    /// test.
    /// </summary>
    private List<float> m_backstabTimes = new List<float>();
    private float m_backstabAchievementCooldown = 15f;

    /** 
    * Called at object creation
    */
    private void Awake() {
        base.Awake();

        m_sem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.CAST, ERules.GRAB, ERules.RIDE, ERules.ROLL });
        m_backSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.TURN });
        m_moveVector = Actor.m_motorEngine.AddNewMoveVector();
    }


    /**
    * Called every logical update
    */
    protected void Update() {
        // Update achievement events
        if (m_backstabTimes.Count >= 6) {
            CAchievement.GetInstance()
                .GetEquipmentAchievmentManager()
                .TestStabStuffSenseless((CHeroActor)Actor);
            // Clearing after the test means the next check needs six new backstabs.
            m_backstabTimes.Clear();
        } else {
            // Walks backwards so RemoveAt does not skip entries; with a cooldown of 15 and
            // Time.time 40, a stab at 25 is dropped (15 <= 15) while one at 26 stays.
            for (int i = m_backstabTimes.Count - 1; i >= 0; i--) {
                if (m_backstabAchievementCooldown <= Time.time - m_backstabTimes[i]) {
                    m_backstabTimes.RemoveAt(i);
                }
            }
        }

        if (!m_stepping) {
            return;
        }
        // Rewritten every frame from the current forward vector, so the step follows any turning;
        // InterruptStep sets it back to zero.
        m_moveVector.Value = transform.forward * m_stepSpeed;
    }

    /** 
    * Called when using a tool
    */
    protected override void OnUse() {
        m_sem.Lock();
    }

    /** 
    * Called when the tool started and the magic frame begins
    */
    protected override void OnBegin() {
        // Backstabbing - backside attack
        Collider[] colliders = Physics.OverlapSphere(transform.position, m_backstabRange, m_layers.value);
        // Starts above any possible angle so the first valid candidate is always accepted.
        float smallestAngle = 999f;
        int bestIndex = -1;
        CharacterController controller = GetComponent<CharacterController>();

        for (int i = 0; i < colliders.Length; i++) {
            if (colliders[i] == null) {
                continue;
            }

            CActor otherActor = colliders[i].GetComponent<CActor>();

            if (otherActor == null) {
                continue;
            }

            // Skips enemies that are not basic, are dead, elite or invulnerable; the cast to
            // CEnemyActor is reached only after IsBasicEnemy has returned true.
            if (!otherActor.IsBasicEnemy() || otherActor.IsDead() || ((CEnemyActor)otherActor).IsElite() || otherActor.IsInvulnerable()) {
                continue;
            }

            // The enemy counts as facing away when the direction from the rogue to it lies within
            // m_backstabAngle of its own forward. Among such enemies, the one whose facing is
            // closest to the rogue's forward wins.
            if (CLinearAlgebra.PlanifiedAngle((otherActor.transform.position - transform.position).normalized, otherActor.transform.forward) < m_backstabAngle) {
                float angleToTarget = CLinearAlgebra.PlanifiedAngle(transform.forward, otherActor.transform.forward);

                if (angleToTarget < smallestAngle) {
                    // Checks for walls against a point 1.5 controller radii farther back than
                    // where the rogue will land; for example, a melee enemy (2.5) and a radius of
                    // 0.5 give 3.25 units behind it.
                    Vector3 idealPoint = colliders[i].transform.position - colliders[i].transform.forward * (GetBackstabDistance(otherActor) + controller.radius * 1.5f);

                    if (!CUnityUtils.WallsBetween(transform.position, idealPoint)) {
                        smallestAngle = angleToTarget;
                        bestIndex = i;
                    }
                }
            }
        }

        if (bestIndex != -1) {
            CActor otherActor = colliders[bestIndex].GetComponent<CActor>();
            Actor.TriggerEvent(EEvents.START_ROGUE_BACKSTAB, otherActor);

            // Places the rogue exactly GetBackstabDistance behind the target, facing it. The
            // 10-second invincibility status is stored so CleanUp removes only that status.
            Actor.transform.position = colliders[bestIndex].transform.position - colliders[bestIndex].transform.forward * GetBackstabDistance(otherActor);
            Actor.InstantLookAt(colliders[bestIndex].transform.position);
            m_invStatus = Actor.AddStatus(new CStatusInvincible(Actor, 10f, true));

            otherActor.ExternalExecute(new CBackstabCmd(Actor, otherActor.transform.position, otherActor.transform.forward));
            otherActor.GetComponent<CMobSmoother>().enabled = false;
                
            m_backstabTarget = colliders[bestIndex];
            m_isBackstabing = true;

            // Frame counts are turned into seconds at 24 per second; the default of 8 frames gives
            // about 0.333 s.
            m_realDeployDelay = m_backstabDeployFrame / 24f;
            m_backSem.Lock();
        }
        else {
            m_isBackstabing = false;
            m_backstabTarget = null;

            // Default attack
            m_realDeployDelay = m_deployDelayFrame / 24f;
            // Normal swing: sets the attack turn speed, which CleanUp restores, then starts the
            // forward step and faces the mouse.
            Actor.m_motorEngine.SetTurningSpeed(m_attackTurnSpeed);
            Actor.TriggerEvent(EEvents.START_ROGUE_MELEE_ATTACK, this);

            StartStep();
            this.InstantTurnToMouse();
        }
    }

    /** 
    * Called when the tool deploy region begins
    */
    protected override void OnDeploy() {
        // A stored backstab target selects the backstab branch; as a Unity object it also tests
        // false once destroyed.
        if (m_backstabTarget) {
            m_endDelay = m_backStabEndDelay;
            CActor otherActor = m_backstabTarget.GetComponent<CActor>();
            if (otherActor == null) {
                return;
            }

            CGPLife l = otherActor.GetComponent<CGPLife>();

            if (l == null || l.IsDead()) {
                return;
            }
            
            CBaseCmd attackCommand = new CBackstabDamageCmd(Actor);
            attackCommand.Origin = transform.position;

			// The damage and the achievement timestamp are both applied inside the delayed
			// callback, so a backstab that never resolves is not counted.
			CallAsync(m_backstabDeployFrame, delegate() {
                otherActor.ExternalExecute(attackCommand);
                m_backstabTimes.Add(Time.time);
            });
        } else {
            // With the default m_maxTargets of 0 the loop breaks before hitting anyone.
            int maxTargets = m_maxTargets;
            // Colliders are sorted nearest first, so the target limit keeps the closest actors.
            Collider[] hitColliders = Physics.OverlapSphere(GetHitPosition(), m_radius, m_layers.value);

            // Commands are built once from the hit-info object's components and reused for every
            // target, with Origin reset to the rogue's position before each execution.
            CBaseCmdUnity[] cmdUnities = m_attackHitInfo.GetComponents<CBaseCmdUnity>();
            List<CBaseCmd> commands = new List<CBaseCmd>();
            
            for (int i = 0; i < cmdUnities.Length; i++) {
                commands.Add(cmdUnities[i].GetCommand(Actor));
            }

            m_alreadyHitted.Clear();
            hitColliders = CGameplayUtilities.SortDistancesBottomUp(transform.position, hitColliders);
        
            foreach (Collider actColl in hitColliders) {
                if (maxTargets <= 0) {
                    break;
                }

                CActor otherActor = actColl.GetComponent<CActor>();

                if (otherActor == null || m_alreadyHitted.Contains(otherActor)) {
                    continue;
                }
                
                m_alreadyHitted.Add(otherActor);

                if (EventEngine) {
                    EventEngine.TriggerEvent(EEvents.INTERACTION_HIT, otherActor.collider);
                }
                
                for (int i = 0; i < commands.Count; ++i) {
                    commands[i].Origin = transform.position;
                    otherActor.ExternalExecute(commands[i]);
                }

                // A dragon shield ends the sweep: maxTargets becomes 0 and then -1, so the next
                // collider breaks the loop.
                if (otherActor is CDragonShieldActor) {
                    maxTargets = 0;
                }
                --maxTargets;
            }

            m_endDelay = m_normalEndDelay;
            this.ToggleFollowMouse(false);

            m_backSem.Lock();
        }
    }

    /** 
    * Called when the tool ended
    */
    protected override void OnEnd() {
        CleanUp();
    }

    /** 
    * Called when the tool was interrupted
    */
    protected override void OnInterrupt() {
        CleanUp();
    }

    /// <summary>
    /// Shared by end and interrupt. It restores turn speed and mouse following and raises the stop
    /// event, then either removes the backstab invincibility or stops the step.
    /// </summary>
    protected void CleanUp() {
        m_sem.Unlock();
        m_backSem.Unlock();
        Actor.m_motorEngine.SetTurningSpeedToDefault();
        this.ToggleFollowMouse(false);
        Actor.TriggerEvent(EEvents.STOP_ROGUE_MELEE_ATTACK, this);

        if (m_isBackstabing) {
            if (m_invStatus != null) {
                Actor.RemoveThisStatusOnly(m_invStatus);
            }

            m_backstabTarget = null;
            m_isBackstabing = false;
        } else {
            InterruptStep();
        }
    }

    /// <summary>
    /// Zeroes the step velocity and cancels the pending stop, so a stale callback cannot end a
    /// later step early.
    /// </summary>
    private void InterruptStep() {
        m_moveVector.Value = Vector3.zero;
        m_stepping = false;
        if (m_scheduledStepStop != null) {
            m_scheduledStepStop.Cancel();
            m_scheduledStepStop = null;
        }
    }
    
    /// <summary>
    /// Steps only when three forward rays hit nothing on m_layers within (radius + range) / 2: one
    /// from the center, two from 2 units left and right, all half a unit up. The defaults give (3 +
    /// 4) / 2 = 3.5 units.
    /// </summary>
    protected void StartStep() {
        InterruptStep();
        RaycastHit hit;
        float endDistance  = (m_radius + m_range)/2f;

        if (Physics.Raycast(transform.position + transform.up * 0.5f, transform.forward, out hit, endDistance, m_layers.value)) {
            return;
        }
        if (Physics.Raycast(transform.position + transform.up * 0.5f + transform.right * 2f, transform.forward, out hit, endDistance, m_layers.value)) {
            return;
        }
        if (Physics.Raycast(transform.position + transform.up * 0.5f - transform.right * 2f, transform.forward, out hit, endDistance, m_layers.value)) {
            return;
        }
        m_stepping = true;
        m_scheduledStepStop = CallAsync(m_stepTime, delegate () {
            InterruptStep();
        });
    }

    public Vector3 GetHitPosition() {
        // Center of the hit sphere, m_range ahead of the rogue (4 units by default).
        return transform.position + transform.forward*m_range;
    }

    public float GetRange() {
        return m_range;
    }

    #region private methods
    /// <summary>
    /// Distance behind the target where the rogue is placed, chosen by the target's actor class;
    /// any other class uses 3.
    /// </summary>
    private float GetBackstabDistance(CActor other) {
        if (other is CMeleeEnemyActor) {
            return 2.5f;
        } else if (other is CRangedEnemyActor) {
            return 3.5f;
        } else if (other is CTankEnemyActor || other is CThugEnemyActor) {
            return 3.5f;
        } else if (other is CSkeletonArcherActor) {
            return 2.7f;
        } else if (other is CBerserkerActor) {
            return 4.2f;
        } else if (other is CTrollHunterActor || other is CTrollStunnerActor) {
            return 3.9f;
        } else if (other is CGrumbtAtrozActor) {
            return 3.9f;
        } else if (other is CGrumbtAtrozChainedActor) {
            return 4.5f;
        } else if (other is CGnollEnemyActor) {
            return 3.2f;
        } else if (other is CGnollCommanderEnemyActor) {
            return 5.0f;
        } else if (other is CSpectreActor) {
            return 3.5f;
        } else if (other is CYetiActor) {
            return 4f;
        } else if (other is CValkyrieActor) {
            return 5.5f;
        }
        return 3f;
    }
    #endregion

    #region accessors
    public bool IsBackstabbing() {
        return m_isBackstabing;
    }
    #endregion
}
