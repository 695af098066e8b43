// Generated blueprint of the project's Behave tree library NewBehaveLibrary0 (the Behave editor compiles
// the library into these bases): the base of CBehaviour (CBehaviour.cs).
// The blueprint is the agent its trees tick. Each action handler by default hands the tick to the
// agent it is given (agent.Tick(sender, false)); the subclasses override the actions they handle.
public abstract class BANewBehaveLibrary0_NewBehaveBluePrint : Behave.Runtime.IAgent
{
    /// <summary>
    /// Each subclass supplies this. Every default handler in this class reaches it when the tree
    /// passes this blueprint itself as the agent, always with init false.
    /// </summary>
    public abstract Behave.Runtime.BehaveResult Tick(Behave.Runtime.Tree sender, bool init);

    /// <summary>
    /// Each subclass provides its own reset for the given tree. This base class holds no fields to
    /// clear.
    /// </summary>
    public abstract void Reset(Behave.Runtime.Tree sender);

    /// <summary>
    /// The params form lets a tree call this with any number of ids, including none. The subclass
    /// decides which int comes back.
    /// </summary>
    public abstract int SelectTopPriority(Behave.Runtime.Tree sender, params int[] IDs);

    /// <summary>
    /// No default here does any work of its own. The node's stringParameter, floatParameter and
    /// data are all ignored, so node settings take effect only in an override.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderBossFindTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The returned BehaveResult is exactly the one the agent's Tick gives. This method adds no
    /// success or failure of its own.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderBossGoToAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The call dereferences agent, so a null agent throws NullReferenceException instead of
    /// producing a result.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderBulletHellAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// init is passed as false even on this action's first tick, so any first-tick setup exists
    /// only where a subclass overrides the handler.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderExplosionAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// sender goes on unchanged, so the agent ticks against the same tree that asked for this
    /// action.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderGetCloserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// An override replaces the body wholly. Calling base from it restores the delegation and
    /// yields the agent's result.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderMortarAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickBeholderRayOfCurseAction and TickUseRayAction are separate virtuals from this one, and
    /// each is overridden on its own.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderRayOfAwesomeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// An override here can still call the base method to fall back on the agent's Tick when its
    /// own handling does not apply.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderRayOfCurseAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Like the other Beholder handlers, the default has nothing specific to this action; the same
    /// forwarding serves every action in the class.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderShotgunAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickSpawnCreepAction further down is a separate handler. A subclass that overrides only one
    /// of the two leaves the other on this default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderSpawnCreepAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default consults nothing but the agent argument. Its only effect is the agent's own Tick
    /// call.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderTeleportAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// If the agent passed is some IAgent other than this blueprint, the tick goes to that agent's
    /// Tick rather than to this class's abstract one.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBeholderTurningAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Each Bot handler, down to TickBotReviveAction, is a separate virtual with this same
    /// delegating default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotBasicAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// No scene objects are looked up here; only the agent argument is used.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotClearBarrelsAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default keeps no timer or counter. Repeated ticks give whatever the agent's Tick returns
    /// each time.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotCooldownSkillAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickBotEvadeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default chooses and stores no target; the base class has no field to keep one in.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotGetAttackTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This is distinct from TickGoToTargetAction, TickGoToMyTargetAction and the other go-to
    /// handlers, and each is overridden on its own.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotGoToAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Besides sender, only the fixed false is passed on. The agent's Tick therefore cannot tell
    /// which action asked for it.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotMoveToAttackTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickReviveAction below is a separate handler. Overriding either one leaves the other
    /// delegating.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBotReviveAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The result depends only on the agent's Tick. With the defaults, two different actions
    /// sharing the same agent give the same result.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickBubbleAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default tests nothing. The answer the tree receives is only the agent's Tick result.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickCanFlyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// A subclass overriding this receives the node's string and float parameters directly, where
    /// the default discards them.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickChainAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// stringParameter and floatParameter are dropped here, so two nodes with different parameters
    /// behave alike until a subclass overrides this.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickCheckBestAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickIsInComboAction is a separate handler, and overriding one does not change the other.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickComboAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// data is not passed on. The agent's Tick sees only the tree and the init flag.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickCommandJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This pairs by name with TickCommandJumpAction, but each keeps the delegating default
    /// independently.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickCommandSpecialAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// data arrives from the tree as object, and the default neither casts nor reads it.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickConfusionCloudAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickDinoBiteAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// A subclass may override any subset of the Dragon handlers from here to
    /// TickDragonWingAttackAction. Those it skips keep delegating.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickDragonBreathAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This is distinct from the general face-target handlers below, so overriding those does not
    /// change this one.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickDragonFaceTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickDragonGoToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default's answer does not depend on any target; only the agent's Tick decides it.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickDragonHasCloseTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickDragonJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickDragonMeleeStuffAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// No waiting happens in the default. It returns as soon as the agent's Tick returns.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickDragonSkillDelayAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickTreantUltraAction is a separate handler; the two share only the default body.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickDragonUltraAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickDragonWingAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This is distinct from TickFaceTargetAction, TickInstantFaceTargetAction and
    /// TickFaceTargetConsideringFriendsAction. Overriding one does not change the others.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickFaceMyTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickFaceTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickFaceTargetConsideringFriendsAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// BANewBehaveLibrary0_BehaveBluePrint has a handler of the same name, but the classes are
    /// unrelated. An override in one has no effect on the other.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickTrySimpleFlyAction and TickIsFlyingAction are separate handlers, and each falls back to
    /// the agent on its own.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickFlyAndPooAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Any exception from the agent's Tick passes straight out of this method; nothing here catches
    /// it.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickGetBackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickGoToTargetAction forwards the same way, so which of the two a node names matters only
    /// once one is overridden.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickGoToMyTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This pairs by name with TickIsNearEnemyAction. Neither default looks for anything beyond the
    /// agent argument.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickGoToNearEnemyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// No partner is found or stored in the default; the base class keeps no references.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickGoToPartnerAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickGoToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// No check of its own is made here. The result is the agent's, unchanged.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickHasPlayerWebbedAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickHippoChargeAction and TickHippoGoToTargetAction are separate virtuals, and a subclass
    /// can override either one alone.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickHippoChargeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickHippoGoToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This is separate from the other jump handlers: Dragon, Phoenix, Spider,
    /// TickCommandJumpAction and TickJumpToBestTargetAction.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickIceFrogJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickIceFrogSpitSlowAreaAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickInBasicAttackRangeMyTargetAction below takes the same arguments, but the two are
    /// overridden independently.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickInBasicAttackRangeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// With the defaults, this and TickInBasicAttackRangeAction return the same agent result.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickInBasicAttackRangeMyTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickInstantFaceTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default neither counts nor looks up other agents; only the agent argument is touched.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickIsAloneAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickIsFlyingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickIsInComboAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickIsNearEnemyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickIsRestingAction and TickIsRestingNoAggroAction are distinct handlers, as are
    /// TickWanderAction and TickWanderNoAggroAction at the end.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickIsRestingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickIsRestingNoAggroAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default's result does not depend on any target's condition; only the agent's Tick
    /// matters.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickIsTargetLiveAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickJumpToBestTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// floatParameter is unused here, so a node's float setting has no effect on this action unless
    /// a subclass overrides it.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickMageMeleeRangedAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickMilkAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickMindFlayerRangedAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The three Minocow handlers are independent virtuals with the same default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickMinocowChargeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickMinocowOnCooldownAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickMinocowThrowAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default computes no distance; the agent's Tick alone gives the answer.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickPhoenixIsCloseEnoughAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickPhoenixJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// A subclass that overrides TickBotReviveAction but not this one still delegates here.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickReviveAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The agent is ticked exactly once per call; the default never calls it twice or skips it.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickRideToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickThrowAction is a separate handler. Overriding TickThrowAction alone leaves this one
    /// delegating.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickShouldThrowAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickBeholderSpawnCreepAction above is a separate handler, and each is overridden on its own.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickSpawnCreepAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickSpawnEggAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The Spider handlers down to TickSpiderWebAttackAction are independent. Overriding
    /// TickSpiderMeleeAttackAction leaves this one on the default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickSpiderFocusedMeleeAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The agent's result is returned as is, with no test of its own added.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickSpiderInDangerAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickSpiderJumpAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This pairs by name with TickHasPlayerWebbedAction, but each is overridden separately.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickSpiderJumpToWebbedAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickSpiderMeleeAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickSpiderThreatAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickSpiderWebAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Nothing is stopped by the default; it only forwards the tick to the agent.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickStopWalkingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTauntAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickBeholderTeleportAction and TickTeleportToFleeAction are separate handlers, and each
    /// keeps this default until overridden.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTeleportGetCloserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickFleeAction is a separate handler; both forward to the agent by default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTeleportToFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickThrowAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The Treant handlers from here to TickTreantUltraAction share this default. Any
    /// stringParameter on the node is ignored until a subclass overrides the handler.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTreantLumberModeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantMoveToTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantRangedLogAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default creates no objects; any summoning happens only in an override.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTreantSummonAxeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantSummonWallAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantSwingAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantTargetFindAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantTurningAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTreantUltraAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// TickTrollSkillAction and TickTrollSkillDelayAction are independent, and neither keeps a
    /// timer in its default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTrollSkillAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTrollSkillDelayAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTrySimpleFlyAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickTryToLandSmashAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// No state on this base class changes. The default has no side effect beyond whatever the
    /// agent's Tick does.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTurnShieldOnAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Nothing here switches a mode, and the base class has no field for one.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickTurretModeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// This is distinct from TickBotBasicAttackAction and the two basic-range handlers. Each keeps
    /// this default until overridden.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickUseBasicAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The Hippo and Minocow charge handlers are separate from this one.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickUseChargeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// BANewBehaveLibrary0_BehaveBluePrint also declares this as its own virtual, and the two are
    /// not linked.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickUseLaserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickUseRayAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Both spawn-creep handlers and TickSpawnEggAction are separate from this one.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickUseSpawnSkillAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default returns as soon as the agent's Tick returns. It never blocks or waits on its
    /// own.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickUseVortexAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// stringParameter and floatParameter are ignored as in every handler here, so a node's
    /// settings for this action go unused by the default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickWanderAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// If agent is this blueprint, the default reaches the subclass's Tick. If it is another
    /// IAgent, that agent answers instead.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickWanderNoAggroAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }
}
