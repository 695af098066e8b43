/*
 * Drives a hero from player input and manages a break state that hands the hero to its AI brains.
 * Each frame, Update first wakes the hero from a break on any button press and, in the editor,
 * lets number keys move control to another seat's hero. It then runs base movement and maps
 * buttons to attack, skills, roll and grab-throw, using a different mapping while confused. Last,
 * it picks and highlights an interact target. The WALK rule, the attack event callbacks and Update
 * share m_inAttackLoop and the TURN semaphore, which keep the hero rooted and facing the mouse
 * while attacking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ActorMouseHelper;

public class CHeroInputBrain : CBaseInputBrain, IHasGameplayJoystick
{
    public CBaseBrainTool m_attackTool;

    public CBaseBrainTool m_cooldownSkillTool;

    public CBaseBrainTool m_superSkillTool;

    public CBaseBrainTool m_triggerSkillTool;

    public CBaseBrainTool m_rollTool;

    /// <summary>
    /// Set on the first attack press of a loop. Cleared when the button is found released in Update
    /// or by the deploy or end attack events. IsAttacking reports it.
    /// </summary>
    private bool m_inAttackLoop;

    /// <summary>
    /// Semaphore on the TURN rule. It is locked when a mouse player starts an attack loop with a
    /// non-charged tool. It is unlocked by the deploy, end and interrupt events and when the
    /// trigger skill cuts a running attack.
    /// </summary>
    private IRulesSemaphore m_mouseAttackTurnSemaphore;

    private CBreakData m_breakData = new CBreakData();

    /// <summary>
    /// Actor currently showing the interact sign, kept so the sign can be removed when the target
    /// changes, disappears or this brain is disabled.
    /// </summary>
    private CActor m_interactionHighlightedActor;

    /// <summary>
    /// Time.time when the throw button went down while grabbing; it is reset to infinity after each
    /// throw.
    /// </summary>
    private float m_throwStartTime = float.PositiveInfinity;

    void Awake()
    {
        Actor.AddRule(ERules.WALK, new CanRule(CanWalk));
        m_mouseAttackTurnSemaphore = Actor.GetSemaphore(ERules.TURN);
        // On deploy, a held attack button keeps the hero following the mouse for the next swing;
        // otherwise the loop ends. Turning is unlocked in both cases.
        Actor.RegisterCallback(EEvents.ON_DEPLOY_ATTACK, delegate(EEvents id, object data)
        {
            if (!enabled)
            {
                return;
            }
            if (GetGameplayJoystick().AttackButtonValue())
            {
                this.ToggleFollowMouse(true);
            }
            else
            {
                m_inAttackLoop = false;
            }
            m_mouseAttackTurnSemaphore.Unlock();
        });
        // If the attack ends with the button already released, the loop, mouse following and turn
        // lock are all cleared together.
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, delegate(EEvents id, object data)
        {
            if (!enabled)
            {
                return;
            }
            if (!GetGameplayJoystick().AttackButtonValue())
            {
                m_inAttackLoop = false;
                this.ToggleFollowMouse(false);
                m_mouseAttackTurnSemaphore.Unlock();
            }
        });
        // INTERRUPT_ALL cancels a raise in progress and frees turning. TakeABreak always fires
        // this event, so starting or ending a break also resets both.
        Actor.RegisterCallback(EEvents.INTERRUPT_ALL, delegate(EEvents id, object data)
        {
            if (((CHeroActor)Actor).HasRaiseTarget())
            {
                ((CHeroActor)Actor).FailRaising();
            }
            m_mouseAttackTurnSemaphore.Unlock();
        });
        // Assigning a player ends any break, which disables the AI brains and gives the
        // mouse-keyboard joystick back to this actor.
        Actor.RegisterCallback(EEvents.PLAYER_ASSIGN, delegate(EEvents id, object data)
        {
            TakeABreak(false);
        });
    }

    protected override void Update()
    {
        if (!IsConsistent())
        {
            return;
        }

        CGameplayJoystick joy = GetGameplayJoystick();

        #region hot updates
        // Any button press while on break resumes player control and skips the rest of this frame,
        // so that press triggers no action.
        if (joy.GetInput().AnyButtonDown())
        {
            if (isOnBreak)
            {
                TakeABreak(false);
                return;
            }
        }

        // Editor only: with at least three seats, keys 1 to 3 pick that seat's hero. A hero whose
        // input brain is already enabled is ignored, as is this hero itself.
        if(Application.isEditor)
        {
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
            if(seats.Length >= 3)
            {
                CHeroActor newHero = null;
                CHeroInputBrain nib = null;
                if(Input.GetKeyDown(KeyCode.Alpha1))
                {
                    newHero = seats[0].GameplayInfo.Hero;
                }
                if(Input.GetKeyDown(KeyCode.Alpha2))
                {
                    newHero = seats[1].GameplayInfo.Hero;
                }
                if(Input.GetKeyDown(KeyCode.Alpha3))
                {
                    newHero = seats[2].GameplayInfo.Hero;
                }

                if(newHero)
                {
                    nib = newHero.GetComponent<CHeroInputBrain>();
                    if(nib.enabled)
                    {
                        newHero = null;
                    }
                }
                
                // Control moves by enabling the other hero's brain with this profile and ending
                // its break, putting this hero on break and disabling this brain, and moving the
                // main camera's follow target to the other hero.
                if(newHero != null && newHero != (CHeroActor)Actor)
                {
                    nib.enabled = true;
                    nib.SetProfile(m_profile);
                    nib.TakeABreak(false);
                
                    TakeABreak(true);
                    this.enabled = false;
                    CCameraFollow cf = Camera.main.GetComponent<CCameraFollow>();
                    cf.UnregisterTarget(transform);
                    cf.RegisterTarget(newHero.transform);
                    return;
                }
            }
        }
        #endregion

        // While on break the AI brains drive the hero, so no player input is applied.
        if (isOnBreak)
        {
            return;
        }


        base.Update();

        // The trigger skill is handled the same way in both the confused and the normal mapping.
        if (m_triggerSkillTool != null)
        {
            ProcessTriggerSkillButton();
        }
        
        // The confused mapping moves actions to other buttons. The cooldown button attacks and
        // charges throws, the super button casts the cooldown skill, the roll button casts the
        // super skill, and the attack button rolls. Unlike the normal branch, the cooldown and
        // super tools are used here without a null check.
        if (m_confused)
        {
            if (joy.CooldownSkillButtonValue())
            {
                if (Actor.CanAnd(ERules.ATTACK))
                {
                    // Attack is used only when it reports it can be used, as in the normal branch.
                    if (m_attackTool && m_attackTool.CanUse())
                    {
                        m_attackTool.Use();
                    }
                }
            }
             
            if (joy.CooldownSkillButtonDown())
            {
                CGPCanGrab grabber = this.Actor.GetComponent<CGPCanGrab>();
                if (grabber != null)
                {
                    if (grabber.IsGrabing())
                    {
                        m_throwStartTime = Time.time;
                    }
                }

            }
             
            if (joy.CooldownSkillButtonUp())
            {
                float throwChargeDuration = Time.time - m_throwStartTime;
                CGPCanGrab grabber = this.Actor.GetComponent<CGPCanGrab>();
                if (grabber != null)
                {
                    if (grabber.IsGrabing())
                    {
                        grabber.Throw(throwChargeDuration);
                        m_throwStartTime = float.PositiveInfinity;
                    }
                }
            }
             
            if (joy.SuperSkillButtonValue())
            {
                if (Actor.CanAnd(ERules.CAST))
                {
                    if (m_cooldownSkillTool.CanUse())
                    {
                        m_attackTool.Interrupt();
                        m_cooldownSkillTool.Use();
                    }
                }
            }
             
            if (joy.RollButtonDown())
            {
                if (Actor.CanAnd(ERules.CAST))
                {
                    if (m_superSkillTool.CanUse())
                    {
                        m_attackTool.Interrupt();
                        m_superSkillTool.Use();
                    }
                }
            }
             
            if (joy.AttackButtonValue())
            {
                if (Actor.CanAnd(ERules.ROLL))
                {
                    if (m_rollTool != null && m_rollTool.CanUse())
                    {
                        m_attackTool.Interrupt();
                        m_rollTool.Use();
                    }
                }
            }
        }
        else
        {
             
            if (joy.AttackButtonValue())
            {
                if (Actor.CanAnd(ERules.ATTACK))
                {
                    // Each use first turns the hero to the mouse instantly. The first use of a
                    // loop sets m_inAttackLoop and, for a mouse player with a non-charged tool,
                    // locks turning until an attack event unlocks it.
                    if (m_attackTool && m_attackTool.CanUse())
                    {
                        this.InstantTurnToMouse();
                        if (!IsAttacking())
                        {
                            m_inAttackLoop = true;
                            if (this.IsMouseControlled() && !(m_attackTool is IChargedBrainTool))
                            {
                                m_mouseAttackTurnSemaphore.Lock();
                            }
                        }
                        m_attackTool.Use();
                    }
                }
            }
            else
            {
                // Releasing the button sends OnRelease to a charged attack still in progress and
                // ends any attack loop, which also stops mouse following.
                if (m_attackTool is IChargedBrainTool && m_attackTool.IsOnCourse())
                {
                    ((IChargedBrainTool)m_attackTool).OnRelease();
                }
                if (IsAttacking())
                {
                    m_inAttackLoop = false;
                    this.ToggleFollowMouse(false);
                }
            }
             
             
            // Pressing attack while grabbing starts timing the throw. Releasing it while still
            // grabbing throws with the elapsed time: pressed at 10.0 s and released at 11.5 s
            // gives a duration of 1.5.
            if (joy.AttackButtonDown())
            {
                CGPCanGrab grabber = this.Actor.GetComponent<CGPCanGrab>();
                if (grabber != null)
                {
                    if (grabber.IsGrabing())
                    {
                        m_throwStartTime = Time.time;
                    }
                }
            }

            if (joy.AttackButtonUp())
            {
                float throwChargeDuration = Time.time - m_throwStartTime;
                CGPCanGrab grabber = this.Actor.GetComponent<CGPCanGrab>();
                if (grabber != null)
                {
                    if (grabber.IsGrabing())
                    {
                        grabber.Throw(throwChargeDuration);
                        m_throwStartTime = float.PositiveInfinity;
                    }
                }
            }
             
            // The cooldown skill fires while its button is held, the super skill only on the press
            // frame, and the roll while held. Each of them interrupts the attack first.
            if (joy.CooldownSkillButtonValue())
            {
				if (Actor.CanAnd(ERules.CAST))
				{
                    if (m_cooldownSkillTool && m_cooldownSkillTool.CanUse())
                    {
                        m_attackTool.Interrupt();
                        m_cooldownSkillTool.Use();
                    }
				}
			}
             
            if (joy.SuperSkillButtonDown())
            {
				if (Actor.CanAnd(ERules.CAST))
				{
                    if (m_superSkillTool && m_superSkillTool.CanUse())
                    {
                        m_attackTool.Interrupt();
                        m_superSkillTool.Use();
                    }
				}
			}
             
            if (joy.RollButtonValue())
            {
                if (Actor.CanAnd(ERules.ROLL))
                {
                    if (m_rollTool != null && m_rollTool.CanUse())
                    {
                        m_attackTool.Interrupt();
                        m_rollTool.Use();
                    }
                }
            }
        }

        #region interact stuff
        // Dead heroes get no interact target, which also removes any current highlight.
        CInteractiveActor target = null;
        if (!Actor.IsDead())
        {
            CInteractiveActor[] candidates = this.FindInteractTargetCandidates();
            target = this.FindInteractTarget(candidates);
        }

        if (target != null)
        {
            // The sign moves only when the target changes and the new target has an effect engine.
            // Its label depends on whether the joystick is the mouse-keyboard variant.
            if (m_interactionHighlightedActor != target && target.m_effectEngine != null)
            {
                if (m_interactionHighlightedActor != null)
                {
                    m_interactionHighlightedActor.m_effectEngine.RemoveInteractiveSign();
                }
                target.m_effectEngine.IteractiveSign(GetGameplayJoystick() is CGameplayMouseKeyboard ? "F_KEY" : "BUTTON_R");
                m_interactionHighlightedActor = target;
            }
        }
        else
        {
            if (m_interactionHighlightedActor != null)
            {
                m_interactionHighlightedActor.m_effectEngine.RemoveInteractiveSign();
                m_interactionHighlightedActor = null;
            }
        }
     
        if (joy.InteractButtonDown())
        {
            this.ProcessInteractButtonDown(target);
        }

        // Raising needs interact to be held; letting go fails any raise in progress.
        if (!joy.InteractButtonValue() && ((CHeroActor)Actor).HasRaiseTarget())
            ((CHeroActor)Actor).FailRaising();
        #endregion interact stuff
    }

    /// <summary>
    /// Mage and warrior heroes, while the trigger is held, cancel a running attack, free turning
    /// and use the trigger skill whenever CAST allows, without checking CanUse. Releasing the
    /// trigger interrupts that skill if it is still running. Other heroes use the skill only when
    /// CAST allows and CanUse is true.
    /// </summary>
    private void ProcessTriggerSkillButton()
    {
        CGameplayJoystick joy = GetGameplayJoystick();

        if (Actor is CMageActor || Actor is CWarriorActor)
        {
            if (joy.TriggerSkillButtonValue())
            {
                if (m_attackTool.IsOnCourse())
                {
                    m_attackTool.Interrupt();
                    m_mouseAttackTurnSemaphore.Unlock();
                }


                if (Actor.CanAnd(ERules.CAST))
                {
                    m_triggerSkillTool.Use();
                }
            }

            if (joy.TriggerSkillButtonUp())
            {
                if (m_triggerSkillTool.IsOnCourse())
                {
                    m_triggerSkillTool.Interrupt();
                }
            }

        }
        else
        {
            if (joy.TriggerSkillButtonValue())
            {
                {
                    if (Actor.CanAnd(ERules.CAST) && m_triggerSkillTool.CanUse())
                    {
                        m_triggerSkillTool.Use();
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Each interact press does only one thing, in priority order: release a grabbed object, else
    /// disembark from a vehicle, else interact with the target if the INTERACT rule allows.
    /// </summary>
    protected void ProcessInteractButtonDown(CInteractiveActor target)
    {
        CGPCanGrab grabber = this.Actor.GetComponent<CGPCanGrab>();
        if (grabber && grabber.IsGrabing())
        {
            grabber.Release();
            return;
        }

        CDriver driver = this.GetComponent<CDriver>();
        if (driver && driver.IsEmbarked())
        {
            driver.Disembark();
            return;
        }
        
        if (Actor.CanAnd(ERules.INTERACT) && target)
        {
            target.ExternalExecute(new CInteractCmd(Actor));
        }
    }

    /// <summary>
    /// Passing true hands the hero to its CNewBaseAiBrain components and detaches the
    /// mouse-keyboard joystick from the actor; false reverses both. Either way INTERRUPT_ALL fires,
    /// which also cancels raising and unlocks turning.
    /// </summary>
    public void TakeABreak(bool toggleBreak)
    {
        CNewBaseAiBrain[] brains = this.GetComponents<CNewBaseAiBrain>();
        for (int i = 0; i < brains.Length; ++i)
        {
            brains[i].enabled = toggleBreak;
            brains[i].Running = toggleBreak;
        }

        CGameplayMouseKeyboard joy = GetGameplayJoystick() as CGameplayMouseKeyboard;
        if (joy != null)
        {
            if (toggleBreak)
            {
                joy.SetOwner(null);
            }
            else
            {
                joy.SetOwner(Actor);
            }
        }

        m_breakData.m_onBreak = toggleBreak;

        Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
    }

    protected override CGameplayJoystick ConstructGameplayJoystick()
    {
        EInputButtons[] neededButtons = new EInputButtons[1];
        Func<IInput> functor = () => m_profile.GetRelatedInput();
        if (functor().isMouseKeyboard())
        {
            return new CGameplayMouseKeyboard(functor, Actor, neededButtons);
        }
        else
        {
            return new CGameplayJoystick(functor, neededButtons);
        }
    }

    private void TestAfk()
    {
        float lookupInput = 0.0f;
        if (lookupInput > 15f)
        {
            if (!m_breakData.m_onBreak)
            {
                TakeABreak(true);
                m_breakData.m_reason = CBreakData.Reason.AFK;
            }
        }
        else
        {
            if (m_breakData.m_onBreak && m_breakData.m_reason == CBreakData.Reason.AFK)
            {
                TakeABreak(false);
            }
        }
    }

    /// <summary>
    /// Removes the interact sign so a disabled brain leaves no highlight behind.
    /// </summary>
    protected void OnDisable()
    {
        if (m_interactionHighlightedActor == null)
        {
            return;
        }
        m_interactionHighlightedActor.m_effectEngine.RemoveInteractiveSign();
    }

    /// <summary>
    /// Break state; m_reason tells an AFK break apart from other breaks.
    /// </summary>
    private class CBreakData
    {
        public bool m_onBreak;
        public Reason m_reason;

        public enum Reason
        {
            AFK, OTHER
        }
    }

    public bool isOnBreak
    {
        get
        {
            return m_breakData.m_onBreak;
        }
    }

    /// <summary>
    /// Returns DONT_CARE while on break or before a joystick exists. While CAST is allowed, a
    /// running super bomb or charge skill allows walking at once. Holding the cooldown button, or
    /// the super button with super charge above zero, blocks walking until that skill is running.
    /// While ATTACK is allowed and nothing is grabbed, holding attack blocks walking until the
    /// attack is running.
    /// </summary>
    private ERulesReturn CanWalk(ERules rule)
    {
        if (m_breakData.m_onBreak)
        {
            return ERulesReturn.DONT_CARE;
        }
        CGameplayJoystick joy = GetGameplayJoystick();
        if (joy == null)
        {
            return ERulesReturn.DONT_CARE;
        }

        if (Actor.CanAnd(ERules.CAST))
        {
            if (m_superSkillTool != null)
            {
                if (m_superSkillTool.IsOnCourse())
                {
                    if (m_superSkillTool is CSkillSuperBomb || m_superSkillTool is CSkillCharge)
                    {
                        return ERulesReturn.YES;
                    }
                }
            }
            if (joy.CooldownSkillButtonValue())
            {
                if (!m_cooldownSkillTool.IsOnCourse())
                {
                    return ERulesReturn.NO;
                }
            }
            if (joy.SuperSkillButtonValue())
            {
                if (((CHeroActor)Actor).GetChargeSuper() > 0)
                {
                    if (!m_superSkillTool.IsOnCourse())
                    {
                        return ERulesReturn.NO;
                    }
                }
            }
        }

        if (Actor.CanAnd(ERules.ATTACK))
        {
            if (!((CHeroActor)Actor).CanGrabComponent.IsGrabing() && joy.AttackButtonValue())
            {
                if (!m_attackTool.IsOnCourse())
                {
                    return ERulesReturn.NO;
                }
            }
        }

        return ERulesReturn.YES;
    }

    #region INTERACT HUEHUEHUE

    /// <summary>
    /// Collects interactive actors whose colliders overlap the interact radius around the hero. It
    /// leaves out the hero's own object and any actor whose STCanInteract rejects this actor. An
    /// object with several overlapping colliders is added once per collider.
    /// </summary>
    protected CInteractiveActor[] FindInteractTargetCandidates()
    {
        List<CInteractiveActor> candidates = new List<CInteractiveActor>();
        Collider[] colliders = Physics.OverlapSphere(transform.position, CGlobalDesignVariables.K_INTERACT_RADIUS);
        foreach (Collider collider in colliders)
        {
            CInteractiveActor interactiveReference = collider.GetComponent<CInteractiveActor>();
            if (interactiveReference == null)
            {
                continue;
            }
            if (interactiveReference.gameObject == this.gameObject)
            {
                continue;
            }
            if (!interactiveReference.STCanInteract(Actor))
            {
                continue;
            }
            candidates.Add(interactiveReference);
        }
        return candidates.ToArray();
    }

    /// <summary>
    /// Compares each candidate against the current best, so the order of candidates matters. If the
    /// planar angles from the hero's forward differ by more than 20 degrees, the smaller angle
    /// wins; within 20 degrees, the closer candidate wins. For example, with the best at 30 degrees
    /// and 4 m, a candidate at 45 degrees and 2 m wins on distance, and one at 5 degrees and 6 m
    /// wins on angle.
    /// </summary>
    protected CInteractiveActor FindInteractTarget(CInteractiveActor[] p_candidates)
    {
        if (p_candidates.Length == 0)
        {
            return null;
        }
        int chosenCandidateIndex = 0;
        int wallMask = CGameDirector.GetInstance().GetLayerRepository().GetWallLayersValue();

        float bestCandidateAngle = CLinearAlgebra.PlanifiedAngle(transform.forward, (p_candidates[0].collider.bounds.center - transform.position).normalized);
        float bestCandidateDistance = Vector3.Distance(transform.position, p_candidates[0].collider.bounds.center);

        bool skipAllActors = false;
        for (int i = 1; i < p_candidates.Length; ++i)
        {
            CInteractiveActor candidate = p_candidates[i];

            float testAngle = CLinearAlgebra.PlanifiedAngle(transform.forward, (candidate.collider.bounds.center - transform.position).normalized);
            float testDistance = Vector3.Distance(transform.position, candidate.collider.bounds.center);

            if (skipAllActors)
            {
                bestCandidateAngle = testAngle;
                bestCandidateDistance = testDistance;    
                chosenCandidateIndex = i;
                skipAllActors = false;
            }
            else if (Mathf.Abs(testAngle - bestCandidateAngle) > 20f)
            {
                if (testAngle < bestCandidateAngle)
                {
                    bestCandidateAngle = testAngle;
                    bestCandidateDistance = testDistance;
                    chosenCandidateIndex = i;
                }
            }
            else if (testDistance < bestCandidateDistance)
            {
                bestCandidateAngle = testAngle;
                bestCandidateDistance = testDistance;          
                chosenCandidateIndex = i;
            }
        }

        if (skipAllActors)
        {
            return null;
        }
        else
        {
            CInteractiveActor rt = p_candidates[chosenCandidateIndex];
            // A living hero is never returned, even when it scores best, so only dead heroes can
            // be targeted.
            if (rt is CHeroActor && !((CHeroActor)rt).IsDead())
            {
                return null;
            }
            return rt;
        }
    }

    private bool IsInteractable(GameObject obj)
    {
        CInteractiveActor interactable = obj.GetComponent<CInteractiveActor>();
        if (interactable)
        {
            return true;
        }
        return false;
    }

    #endregion INTERACT HUEHUEHUE

    public bool IsAttacking()
    {
        return m_inAttackLoop;
    }
}
