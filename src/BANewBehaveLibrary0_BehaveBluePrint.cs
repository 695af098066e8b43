// Generated blueprint of the project's Behave tree library NewBehaveLibrary0 (the Behave editor compiles
// the library into these bases): the base of the brains' CBehavior classes (CBasicBrawlerBrain,
// CFleeBrain, CPhoenixSmallBrain).
// The blueprint is the agent its trees tick. Each action handler by default hands the tick to the
// agent it is given (agent.Tick(sender, false)); the subclasses override the actions they handle.
public abstract class BANewBehaveLibrary0_BehaveBluePrint : Behave.Runtime.IAgent
{
    /// <summary>
    /// Each subclass implements this. When a tree passes this blueprint as the agent, the default
    /// action handlers below reach it through the agent argument, always with init set to false.
    /// </summary>
    public abstract Behave.Runtime.BehaveResult Tick(Behave.Runtime.Tree sender, bool init);

    /// <summary>
    /// Each subclass supplies its own reset for the given tree. This base class keeps no state of
    /// its own to clear.
    /// </summary>
    public abstract void Reset(Behave.Runtime.Tree sender);

    /// <summary>
    /// IDs is a params array, so a caller may pass any number of ids, including none. The subclass
    /// decides which int comes back.
    /// </summary>
    public abstract int SelectTopPriority(Behave.Runtime.Tree sender, params int[] IDs);

    /// <summary>
    /// The default reads none of stringParameter, floatParameter or data. Values set on the tree's
    /// node take effect only once a subclass overrides this handler.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The agent's BehaveResult is returned unchanged, so whatever its Tick gives becomes this
    /// action's result in the tree.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickChaseAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// BANewBehaveLibrary0_NewBehaveBluePrint has a handler of the same name, but the two classes
    /// are unrelated. Overriding one leaves the other on its default.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickGetCloserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// The default evaluates no condition of its own. The answer the tree sees is only what the
    /// agent's Tick reports.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickHasTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickInAttackRangeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickIsInSafeRangeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// agent must be non-null, because the call dereferences it. A null agent throws
    /// NullReferenceException before any result is returned.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickIsRunningAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickPatrolAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickRestAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// Even on this action's first tick, the agent's Tick receives init as false. Any first-tick
    /// setup happens only in an override.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickShouldFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickShouldRunAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickShouldStopAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    public virtual Behave.Runtime.BehaveResult TickShouldUseLaserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// sender is forwarded as is, so the agent's Tick works on the same tree that asked for this
    /// action.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickStopAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }

    /// <summary>
    /// An override replaces the whole body. One that still wants the delegation can call the base
    /// method, which returns the agent's result.
    /// </summary>
    public virtual Behave.Runtime.BehaveResult TickUseLaserAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data)
    {
        return agent.Tick(sender, false);
    }
}
