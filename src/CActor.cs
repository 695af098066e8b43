/*
 * Central gameplay actor component that routes incoming commands, gates actions through rule
 * semaphores, and forwards speed, status, life and movement requests to sibling components. Awake
 * joins the default faction, collects the critical components that have data to sync, registers
 * the zero-life and interrupt callbacks, builds the status-class filter table and caches the life
 * component, so most queries depend on it having run. ExternalExecute pushes each command onto a
 * parent-linked current-command chain, runs the local check and the status-class filter, then
 * executes locally or forwards to the owner depending on network ownership. OnSerializeNetworkView
 * streams the collected serializers in one fixed order on both ends.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CBaseEventEngine))]
public class CActor : CActorComponent
{
    /// <summary>
    /// Per-actor store keyed by System.Type, used only through SaveOnBlackboard and
    /// GetFromBlackboard; separate from the CBlackBoard component that SetFaction writes to.
    /// </summary>
    private CBaseBlackboard m_blackboard;
    /// <summary>
    /// Rule set behind CanAnd and the source of every semaphore; created in the constructor so it
    /// exists before Awake asks for semaphores.
    /// </summary>
    private CRules m_rules;
    /// <summary>
    /// Backing fields for the lazily resolved engine properties; they stay null until first
    /// accessed.
    /// </summary>
    private CBaseMotorEngine _m_motorEngine;
    private CBaseEffectEngine _m_effectEngine;
    private CBaseAnimationEngine2 _m_animationEngine;
    /// <summary>
    /// Only assigned in Awake, so GetCGPLife returns null before Awake or when no CGPLife is
    /// attached.
    /// </summary>
    private CGPLife _m_gplife;
    /// <summary>
    /// Last joystick obtained from a running brain; the GameplayJoystick getter refreshes it when
    /// it can and otherwise returns this cached value.
    /// </summary>
    protected CGameplayJoystick m_gameplayJoystick;
    /// <summary>
    /// Created in Awake; GetTimeScale falls back to 1 while it is null, but SetTimeScale and
    /// AffectTimeScale dereference it directly and so need Awake to have run.
    /// </summary>
    private CFloatAttribute m_timeScale;

    /// <summary>
    /// Picks the filter delegate in FilterExecute; it must be one of the six keys added in Awake,
    /// or the dictionary lookup throws KeyNotFoundException.
    /// </summary>
    public EStatusClass m_statusClass;

    /// <summary>
    /// Looked up by its enum name in Awake and joined through SetFaction.
    /// </summary>
    public EFactions m_defaultFaction;

    /// <summary>
    /// Checked in TakeHit before any graded hit reaction is raised.
    /// </summary>
    public CHitResistanceInfo m_hitResistance;

    /// <summary>
    /// Filled in Awake; its order fixes the order of fields in the network stream, so every peer
    /// must build it the same way.
    /// </summary>
    private List<CCriticalComponent> m_allSerializers = new List<CCriticalComponent>();

    /// <summary>
    /// Top of the stack of commands being executed; each command's Parent points to the one that
    /// was current when it started, and ExternalExecute restores it in its finally block.
    /// </summary>
    private CBaseCmd m_currentCmd;

    /// <summary>
    /// Semaphore from ERules.NONE that is held while frozen; m_frozen guards it so Freeze locks it
    /// at most once.
    /// </summary>
    private IRulesSemaphore m_freezeSem;

    protected bool m_frozen;

    private IFaction m_faction;

    /// <summary>
    /// Semaphore over the nine action rules listed in Awake; ForceStop locks it, and ForceRelease,
    /// the timed callback or InterruptAll unlock it.
    /// </summary>
    private IRulesSemaphore m_allSemaphore;

    /// <summary>
    /// Handle to the timed unlock scheduled by ForceStop, kept so ForceRelease can cancel it.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_forceStopBundle;

    /// <summary>
    /// Maps each status class to a filter that lets a command continue, stops it, or dispatches a
    /// replacement and reports MORPH.
    /// </summary>
    protected Dictionary<EStatusClass, DFilterExecute> m_filterDelegates = new Dictionary<EStatusClass, DFilterExecute>();

    /// <summary>
    /// Within this class it is only carried across the network by Serialize and Deserialize.
    /// </summary>
    protected float m_dodgeRate;

    /// <summary>
    /// Additive damage bonus accumulated by ChangeDamageBonus and synced in Serialize.
    /// </summary>
    private int m_damageBonus;
    /// <summary>
    /// Starts at 1 in the constructor; ChangeDamageMultiplierBase swaps in a new attribute,
    /// discarding the previous one with whatever changes it held.
    /// </summary>
    private CFloatAttribute m_damageMultiplier;

    /// <summary>
    /// Created in Awake; GetAttackSpeed returns 1 before then.
    /// </summary>
    private CFloatAttribute m_attackSpeed;

    /// <summary>
    /// Multicast converter chain; with several delegates registered, C# invokes them all but
    /// ConvertCommand only gets the last one's return value.
    /// </summary>
    private DConvertCommand m_commandConversionDelegate;

    /// <summary>
    /// Builds the blackboard, rules and damage multiplier at construction so they are available
    /// before Awake runs.
    /// </summary>
    public CActor()
    {
        m_blackboard = new CBaseBlackboard();
        m_rules = new CRules();
        m_damageMultiplier = new CFloatAttribute(1f);
    }

    /// <summary>
    /// Static value shared by all actors and appended to environment actor names.
    /// </summary>
    private static int m_nextId = 0;

    /// <summary>
    /// Joins the default faction first, so the faction is also written to any CBlackBoard during
    /// setup.
    /// </summary>
    protected virtual void Awake()
    {
        IFaction faction = null;
        CFactions.GetInstance().GetFaction(m_defaultFaction.ToString(), out faction);
        SetFaction(faction);

        // Only environment actors are renamed; the suffix is Local or Remote when connected and
        // empty offline, e.g. a non-owned actor of exact type CEnvironmentActor with m_nextId 0
        // becomes "Actor CEnvironmentActor0_Remote".
        if (this is CEnvironmentActor)
        {
            string networkType = string.Empty;
            if (CNetwork.IsConnected())
            {
                if (CNetwork.IsMine(networkView))
                {
                    networkType = "Local";
                }
                else
                {
                    networkType = "Remote";
                }
            }

            name = "Actor " + GetType() + m_nextId + "_" + networkType;
        }

        m_timeScale = new CFloatAttribute(1, 0, 1);
        m_attackSpeed = new CFloatAttribute(1, 0, 1);

        // Keeps only critical components that report data to serialize, so OnSerializeNetworkView
        // skips the rest; CActor itself overrides HasSomethingToSerialize to return true, so it is
        // kept whenever it is in the list.
        var components = NetworkComponent.AllComponents;
        foreach (var v in components)
        {
            CCriticalComponent comp = v as CCriticalComponent;
            if (comp != null && comp.HasSomethingToSerialize())
            {
                m_allSerializers.Add(comp);
            }
        }

        // Zero life leads to Death, which raises INTERRUPT_ALL so InterruptAll releases the action
        // lock and stops motion.
        if (EventEngine)
        {
            RegisterCallback(EEvents.ON_ZERO_LIFE, Death);
            RegisterCallback(EEvents.INTERRUPT_ALL, InterruptAll);
        }

        // The freeze semaphore comes straight from the rules object; the all-action semaphore goes
        // through GetSemaphore with ATTACK, CAST, WALK, GRAB, TURN, MOVE, RIDE, ROLL and THROW.
        m_freezeSem = m_rules.GetSemaphore(ERules.NONE);
        m_allSemaphore = GetSemaphore(ERules.ATTACK, ERules.CAST, ERules.WALK, ERules.GRAB, ERules.TURN, ERules.MOVE, ERules.RIDE, ERules.ROLL, ERules.THROW);

        // NONE lets every command through; Dictionary.Add throws on a duplicate key, so these
        // entries can only be added once per instance.
        m_filterDelegates.Add(EStatusClass.NONE, (CBaseCmd command) => { return EExecuteReturn.CONTINUE; });
        m_filterDelegates.Add(EStatusClass.ENEMY_BASIC, BasicFilterExecute);
        m_filterDelegates.Add(EStatusClass.ENEMY_SPECIAL, SpecialFilterExecute);
        m_filterDelegates.Add(EStatusClass.ENEMY_BOSS, BossFilterExecute);
        m_filterDelegates.Add(EStatusClass.ENEMY_BUILDING, BuildingFilterExecute);
        m_filterDelegates.Add(EStatusClass.PLAYER, PlayerFilterExecute);

        // Later life lookups read this cache instead of searching components again.
        _m_gplife = GetComponent<CGPLife>();
    }

    /// <summary>
    /// Sets the time scale and pushes the same value to the animation speed, keeping the two equal.
    /// </summary>
    public void SetTimeScale(float timeScale)
    {
        m_timeScale.Value = timeScale;
        SetAnimationSpeed(timeScale);
    }

    public float GetTimeScale()
    {
        if (m_timeScale == null)
        {
            return 1f;
        }
        return m_timeScale.Value;
    }

    /// <summary>
    /// Applies one relative change to both the time scale attribute and the animation speed,
    /// keeping them in step.
    /// </summary>
    public void AffectTimeScale(float perc)
    {
        m_timeScale.AffectByPercentage(perc);
        AffectAnimationSpeed(perc);
    }

    /// <summary>
    /// The motor speed changes only when a motor engine exists, but the move animation speed is
    /// adjusted either way.
    /// </summary>
    public void AffectMoveSpeed(float perc)
    {
        if (m_motorEngine)
        {
            m_motorEngine.AffectMoveSpeedByPercentage(perc);
        }
        AffectMoveAnimationSpeed(perc);
    }

    /// <summary>
    /// Spreads the change across frames in a coroutine instead of applying it at once.
    /// </summary>
    public void AffectMoveSpeed(float perc, float time)
    {
        StartCoroutine(ChangeMoveSpeedOverTimer(perc, time));
    }

    /// <summary>
    /// The loop works on the remaining magnitude and applies a share of it each frame; because the
    /// final step applies whatever remains, the values passed to AffectMoveSpeed add up to perc.
    /// </summary>
    private System.Collections.IEnumerator ChangeMoveSpeedOverTimer(float perc, float time)
    {
        float counter = perc;
        float speed = perc / time;

        // fix restores the sign, e.g. perc -0.5 over time 1 runs with counter 0.5 and speed 0.5
        // and applies negative steps.
        int fix = 1;
        if (counter < 0)
        {
            counter *= -1;
            speed *= -1;
            fix = -1;
        }

        while (true)
        {
            // Each step is proportional to what remains, so steps shrink over time; e.g. perc 0.5,
            // time 1 and a 0.02 s frame give tick 0.5 × 0.5 × 0.02 = 0.005, leaving counter 0.495.
            float tick = counter * speed * Time.deltaTime;
            // Once the remainder would drop under 0.02 it is applied whole and the loop ends; with
            // perc positive and time 0, speed is infinite and the whole change lands on the first
            // frame.
            if (counter - tick < 0.02f)
            {
                AffectMoveSpeed(counter * fix);
                break;
            }
            else
            {
                counter -= tick;
                AffectMoveSpeed(tick * fix);
            }
            // Waits for the end of each frame between steps.
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Changes the attribute returned by GetAttackSpeed; it only exists after Awake.
    /// </summary>
    public void AffectAttackSpeed(float perc)
    {
        m_attackSpeed.AffectByPercentage(perc);
    }

    public float GetAttackSpeed()
    {
        if (m_attackSpeed == null)
        {
            return 1f;
        }
        return m_attackSpeed.Value;
    }

    /// <summary>
    /// Each animation helper does nothing when no CBaseAnimationEngine2 is attached.
    /// </summary>
    public void SetAnimationSpeed(float timeScale)
    {
        if (m_animationEngine)
        {
            m_animationEngine.SetAnimationSpeed(timeScale);
        }
    }

    public void AffectAnimationSpeed(float perc)
    {
        if (m_animationEngine)
        {
            m_animationEngine.AffectAnimationSpeedByPercentage(perc);
        }
    }

    public void AffectMoveAnimationSpeed(float perc)
    {
        if (m_animationEngine)
        {
            m_animationEngine.AffectMoveAnimationSpeedByPercentage(perc);
        }
    }

    public CBaseCmd GetCurrentCmd() { return m_currentCmd; }
    public IFaction GetFaction() { return m_faction; }

    /// <summary>
    /// Leaves the old faction before joining the new one, so through this method an actor is a
    /// member of at most one faction; passing the current faction returns early, and passing null
    /// just leaves.
    /// </summary>
    public void SetFaction(IFaction faction)
    {
        if (m_faction == faction)
        {
            return;
        }
        if (m_faction != null)
        {
            m_faction.RemoveMember(this);
        }

        m_faction = faction;

        if (faction != null)
        {
            faction.AddMember(this);
        }

        // Mirrors the faction into the CBlackBoard component when there is one, writing null when
        // the actor has no faction.
        CBlackBoard blackBoard = GetComponent<CBlackBoard>();
        if (blackBoard != null)
        {
            blackBoard.Write(EBlackboardVar.FACTION, m_faction);
        }
    }

    /// <summary>
    /// Unity network serialization callback: the writing side calls Serialize and the reading side
    /// Deserialize on the same list in the same order, so both peers must have collected identical
    /// lists in Awake.
    /// </summary>
    private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
    {

        if (stream.isWriting)
        {
            int i = 0;
            int c = m_allSerializers.Count;
            for (; i < c; i++)
            {
                m_allSerializers[i].Serialize(stream);
            }
        }
        else
        {
            int i = 0;
            int c = m_allSerializers.Count;
            for (; i < c; i++)
            {
                m_allSerializers[i].Deserialize(stream);
            }
        }
    }


    /// <summary>
    /// Adds to the chain used by ConvertCommand; C# delegate removal ignores a delegate that was
    /// never added.
    /// </summary>
    public void RegisterConverterDelegate(DConvertCommand del)
    {
        m_commandConversionDelegate += del;
    }

    public void RemoveConverterDelegate(DConvertCommand del)
    {
        m_commandConversionDelegate -= del;
    }

    /// <summary>
    /// Returns the command unchanged when no converter is registered; when a converter returns a
    /// different object, the original is flagged as converted, and ExternalExecute checks that flag
    /// before converting.
    /// </summary>
    private CBaseCmd ConvertCommand(CBaseCmd oldCmd)
    {
        CBaseCmd newCmd = oldCmd;
        if (m_commandConversionDelegate != null)
        {
            newCmd = m_commandConversionDelegate(oldCmd);
            if (newCmd != oldCmd)
            {
                oldCmd.m_converted = true;
            }
        }
        return newCmd;
    }

    /// <summary>
    /// Entry point for every command aimed at this actor, also called on the owner through
    /// CNetwork.CallToOwner. A failed LocalVerify or a STOP filter returns false; with actor and
    /// source both local, free view and command run here; with only the actor local, the command
    /// runs and free view runs unless the source is a hero; with only the source local, free view
    /// runs and the command goes to the owner; otherwise it is dropped with false.
    /// </summary>
    [CriticalRPC]
    public bool ExternalExecute(CBaseCmd p_command)
    {
        //object is destroyed :D
        if (gameObject == null)
        {
            return false;
        }

        // Conversion happens on the peer that owns the source, before anything runs; the converted
        // flag keeps an original that a converter already replaced from being converted again.
        if(p_command.Source && CNetwork.IsMine(p_command.Source) && !p_command.m_converted)
        {
            p_command = p_command.Source.ConvertCommand(p_command);
        }

        // Makes the command current so code reached during execution, such as hit events using
        // GetCurrentCmd, sees it; nested ExternalExecute calls stack on top of it.
        p_command.Parent = m_currentCmd;
        m_currentCmd = p_command;

        try
        {
            if (!m_currentCmd.LocalVerify(this)) return false;
            // A MORPH result means the filter already dispatched a replacement command through a
            // nested ExternalExecute, so true is returned without running the original.
            EExecuteReturn filterResult = FilterExecute(m_currentCmd);

            if (filterResult == EExecuteReturn.STOP) return false;
            if (filterResult == EExecuteReturn.MORPH) return true; // logicamente é impossivel nesse momento
            if (CNetwork.IsMine(this) && CNetwork.IsMine(p_command.Source)) // Ambos localmente do mesmo lado -> executar tudo local.
            {
                m_currentCmd.ExecuteFreeView(this);
                m_currentCmd.ExecuteCmd(this);
                return true;
            }
            else if (CNetwork.IsMine(this))
            {
                if (!(p_command.Source is CHeroActor))
                {
                    p_command.ExecuteFreeView(this);
                }

                m_currentCmd.ExecuteCmd(this);
                return true;
            }
            else if (CNetwork.IsMine(p_command.Source))
            {
                p_command.ExecuteFreeView(this);

                CNetwork.CallToOwner("ExternalExecute", this, p_command);
                return true;
            }else
            {
                return false; //algúem mandou um comando que nnão; é nem mesmo do player;
            }
        }
        catch (System.Exception e)
        {
            // Any exception is logged with the command and actor names and reported as failure
            // instead of being rethrown.
            Debug.LogError("Exception na ExternalExecute. Comando: " + p_command.GetType().Name + ". Actor: " + gameObject.name + " (" + this.GetType().Name + ") \n" + e.ToString());
            return false;
        }
        finally
        {
            // Runs on every exit, including early returns and exceptions, so the current-command
            // chain always pops back to the parent.
            m_currentCmd = m_currentCmd.Parent;
        }
    }

    /// <summary>
    /// Dead actors use the after-death whitelist instead of their class filter; otherwise
    /// m_statusClass picks the delegate.
    /// </summary>
    public virtual EExecuteReturn FilterExecute(CBaseCmd command)
    {
        if (IsDead())
        {
            return AfterDeadFilterExecute(command);
        }

        return m_filterDelegates[m_statusClass](command);
    }

    /// <summary>
    /// Passes only raise, failed-raise, start-raise, revive and set-position commands; every other
    /// command is stopped.
    /// </summary>
    protected EExecuteReturn AfterDeadFilterExecute(CBaseCmd command)
    {
        if (command is CRaisePlayerCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CFailRaisePlayerCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CStartRaiseCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CReviveCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CSetPositionCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        return EExecuteReturn.STOP;
    }

    /// <summary>
    /// Player and basic-enemy filters let every command through.
    /// </summary>
    protected EExecuteReturn PlayerFilterExecute(CBaseCmd command)
    {
        return EExecuteReturn.CONTINUE;
    }

    protected EExecuteReturn BasicFilterExecute(CBaseCmd command)
    {
        return EExecuteReturn.CONTINUE;
    }

    /// <summary>
    /// Push, ice cube and stun are replaced by a zero-damage hit from the same source, dispatched
    /// before MORPH is returned; slows still apply but last a fifth as long, e.g. 5 becomes 1.
    /// </summary>
    protected EExecuteReturn SpecialFilterExecute(CBaseCmd command)
    {
        if (command is CPushCmd)
        {
            ExternalExecute(new CDamageCmd(command.Source, 0, EDamageType.NORMAL, true, new CHitInflictInfo(0, 0, 0, 1)));
            return EExecuteReturn.MORPH;
        }
        else if (command is CIceCubeCmd)
        {
            ExternalExecute(new CDamageCmd(command.Source, 0, EDamageType.NORMAL, true, new CHitInflictInfo(0, 0, 0, 1)));
            return EExecuteReturn.MORPH;
        }
        else if (command is CStunCmd)
        {
            ExternalExecute(new CDamageCmd(command.Source, 0, EDamageType.NORMAL, true, new CHitInflictInfo(0, 0, 0, 1)));
            return EExecuteReturn.MORPH;
        }
        else if (command is CSlowCmd)
        {
            (command as CSlowCmd).m_slowDuration *= .2f;
            return EExecuteReturn.CONTINUE;
        }

        return EExecuteReturn.CONTINUE;
    }

    /// <summary>
    /// Bosses turn push, stun and ice cube into a daze status command from the same source and stop
    /// slows outright.
    /// </summary>
    protected EExecuteReturn BossFilterExecute(CBaseCmd command)
    {
        if (command is CPushCmd)
        {
            ExternalExecute(new CStatusDazeCmd(command.Source, 1, .3f));
            return EExecuteReturn.MORPH;
        }
        else if (command is CStunCmd)
        {
            ExternalExecute(new CStatusDazeCmd(command.Source, 1, .3f));
            return EExecuteReturn.MORPH;
        }
        else if (command is CIceCubeCmd)
        {
            ExternalExecute(new CStatusDazeCmd(command.Source, 1, .3f));
            return EExecuteReturn.MORPH;
        }
        else if (command is CSlowCmd)
        {
            return EExecuteReturn.STOP;
        }

        return EExecuteReturn.CONTINUE;
    }

    /// <summary>
    /// Buildings stop anything not listed; only composite, damage and design-death commands pass,
    /// and an ice cube becomes a fixed 36-damage hit from the same source.
    /// </summary>
    protected EExecuteReturn BuildingFilterExecute(CBaseCmd command)
    {
        if (command is ICompositeCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CDamageCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CDesignDeathCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        else if (command is CIceCubeCmd)
        {
            ExternalExecute(new CDamageCmd(command.Source, 36, EDamageType.NORMAL, true, new CHitInflictInfo(0, 0, 0, 1)));
            return EExecuteReturn.MORPH;
        }

        return EExecuteReturn.STOP;
    }

    /// <summary>
    /// Applies modifiers in collection order and repeats duplicates, e.g. HIGH_STAKES twice takes
    /// max life 300 to 100 and then 33, but the damage multiplier base stays 3 because it is
    /// replaced, not multiplied.
    /// </summary>
    public void ApplyModifiers(System.Collections.Generic.ICollection<EActorModifiers> modifiers)
    {
        if (modifiers == null || modifiers.Count == 0)
        {
            return;
        }

        foreach (EActorModifiers modifier in modifiers)
        {
            switch (modifier)
            {
                case EActorModifiers.HIGH_STAKES:
                    // Integer truncation: max life 100 becomes 33.
                    GetCGPLife().SetMaxLife((int)(GetCGPLife().GetMaxLife() / 3.0f));
                    ChangeDamageMultiplierBase(3);
                    break;
                case EActorModifiers.X_FACTOR:
                    AddStatus(new CStatusRegen(this, 100f, 12, true));
                    break;
                case EActorModifiers.STEROIDS:
                    // The boost amount is the max life read at this moment, so a HIGH_STAKES
                    // earlier in the collection makes it smaller.
                    AddStatus(new CStatusLifeBoost(this, GetCGPLife().GetMaxLife(), true));
                    break;
                case EActorModifiers.SUPER_SPAWNER:
                    // Has no effect on actors that are not spawners.
                    if (this is CSpawnerActor)
                    {
                        AddStatus(new CStatusLifeBoost(this, 250, true));
                        (this as CSpawnerActor).m_spawnActivationTime -= 10;
                        (this as CSpawnerActor).m_minBudgetToSpawn /= 2;
                    }
                    break;
            }
        }
    }


    /// <summary>
    /// Every hit raises ON_ANY_HIT; NONE raises only the ordinary-hit event; graded hits are
    /// skipped when resisted or while frozen. The method returns true in every case.
    /// </summary>
    public virtual bool TakeHit(EHitIntensity p_hit)
    {
        this.TriggerEvent(EEvents.ON_ANY_HIT, GetCurrentCmd());
        if (p_hit == EHitIntensity.NONE)
        {
            this.Actor.TriggerEvent(EEvents.ON_ORDINARY_HIT, GetCurrentCmd());
            return true;
        }

        if (m_hitResistance.TestResistance(p_hit) || m_frozen) return true;

        switch (p_hit)
        {
            case EHitIntensity.LIGHT_HIT:
                TakeLightHit();
                break;
            case EHitIntensity.MEDIUM_HIT:
                TakeMediumHit();
                break;
            case EHitIntensity.HEAVY_HIT:
                TakeHeavyHit();
                break;
        }
        return true;
    }

    protected virtual void TakeHeavyHit()
    {
        this.Actor.TriggerEvent(EEvents.ON_HEAVY_HIT, GetCurrentCmd());
    }

    protected virtual void TakeMediumHit()
    {
        this.Actor.TriggerEvent(EEvents.ON_MEDIUM_HIT, GetCurrentCmd());
    }

    protected virtual void TakeLightHit()
    {
        this.Actor.TriggerEvent(EEvents.ON_LIGHT_HIT, GetCurrentCmd());
    }

    /// <summary>
    /// Ignored once destroyed or dead; Heal reaches the life component through the same TakeDamage
    /// call with a negative amount.
    /// </summary>
    public virtual void TakeDamage(int damage, bool useArmor)
    {
        if (NetworkComponent.IsDestroyed() || Actor.IsDead()) return;

        CGPLife lifeComp = GetCGPLife();
        if (lifeComp != null)
        {
            lifeComp.TakeDamage(damage, useArmor);
        }
    }

    public virtual CBaseStatus Push(Vector3 dir, float power, float friction)
    {
        return Push(dir, power, friction, true, true, 0, false);
    }
    /// <summary>
    /// Needs a motor engine for its push layers and returns the status from the status system, or
    /// null when the engine check fails.
    /// </summary>
    public virtual CBaseStatus Push(Vector3 dir, float power, float friction, bool backward, bool propagate, int damageOnColision = 0, bool stopOnHit = false)
    {
        var engine = this.GetRequiredComponent<CBaseMotorEngine>();
        if (engine)
        {
            return AddStatus(new CStatusPush(this, dir, power, friction, engine.m_pushInteractLayer, engine.m_pushStopLayer, backward, propagate, damageOnColision, stopOnHit));
        }
        return null;
    }

    /// <summary>
    /// Revives the life component before raising ON_REVIVE, passing the raised flag as event data.
    /// </summary>
    public virtual void Revive(int life, bool raised)
    {
        GetCGPLife().Revive(life);
        this.Actor.TriggerEvent(EEvents.ON_REVIVE, raised);
    }

    public virtual void Die()
    {
        CGPLife life = GetCGPLife();
        if (life)
        {
            life.Die();
        }
    }

    public CBaseStatus AddStatus(CBaseStatus status)
    {
        return AddStatus(null, status);
    }

    /// <summary>
    /// Stamps the source on the status before handing it over; without a CStatusSystem the status
    /// is not added and null is returned.
    /// </summary>
    public CBaseStatus AddStatus(CActor source, CBaseStatus status)
    {
        CStatusSystem ss = gameObject.GetComponent<CStatusSystem>();
        if (ss)
        {
            status.Source = source;
            return ss.AddStatus(status);
        }
        return null;
    }

    public void RemoveStatus<T>(CActor source) where T : CBaseStatus
    {
        gameObject.GetRequiredComponent<CStatusSystem>().RemoveStatus<T>(source);
    }

    public void RemoveStatus<T>() where T : CBaseStatus
    {
        gameObject.GetRequiredComponent<CStatusSystem>().RemoveStatus<T>();
    }

    public void RemoveThisStatusOnly(CBaseStatus status)
    {
        if (status != null)
        {
            gameObject.GetRequiredComponent<CStatusSystem>().RemoveThisStatusOnly(status);
        }
    }

    public T GetStatus<T>() where T : CBaseStatus
    {
        CStatusSystem ss = GetComponent<CStatusSystem>();
        if (ss)
        {
            return ss.GetStatus<T>();
        }
        return null;
    }

    public bool HasStatus<T>() where T : CBaseStatus
    {
        CStatusSystem ss = GetComponent<CStatusSystem>();
        if(ss)
        {
            return ss.HasStatus<T>();
        }
        return false;
    }

    public void ChangeArmor(float val)
    {
        CGPLife lifeComp = GetCGPLife();
        if (lifeComp)
        {
            lifeComp.ChangeArmor(val);
        }
    }

    /// <summary>
    /// False when no CCooldownSkill2 is attached; once one skill reports a cooldown, the ||
    /// short-circuit skips querying the rest.
    /// </summary>
    public bool IsOnCooldown()
    {
        CCooldownSkill2[] skills = GetComponents<CCooldownSkill2>(); ;
        bool onCooldown = false;
        foreach (CCooldownSkill2 skill in skills)
        {
            onCooldown = onCooldown || skill.IsOnCooldown();
        }
        return onCooldown;
    }

    public void ChangeCooldownByPerc(float perc)
    {
        CCooldownSkill2[] skills = GetComponents<CCooldownSkill2>(); ;
        foreach (CCooldownSkill2 skill in skills)
        {
            skill.ChangeCooldownByPerc(perc);
        }
    }

    /// <summary>
    /// A heal of 20 becomes TakeDamage(-20, false), so armor never reduces healing.
    /// </summary>
    public void Heal(int healPower)
    {
        CGPLife lifeComp = GetCGPLife();
        if (lifeComp != null)
        {
            lifeComp.TakeDamage(-healPower, false);
        }
    }

    /// <summary>
    /// An actor without a life component counts as dead, which also sends its commands through the
    /// after-death filter.
    /// </summary>
    public virtual bool IsDead()
    {
        CGPLife lifeComp = GetCGPLife();
        return !lifeComp || lifeComp.IsDead();
    }

    /// <summary>
    /// Armor of 1 or more counts as invulnerable; no life component means not invulnerable.
    /// </summary>
    public bool IsInvulnerable()
    {
        CGPLife lifeComp = GetCGPLife();
        if (lifeComp == null)
        {
            return false;
        }
        return lifeComp.m_armor >= 1f;
    }

    public bool IsInvisible()
    {
        CStatusInvisible p_invisibleStatus = GetStatus<CStatusInvisible>();
        return p_invisibleStatus != null && p_invisibleStatus.IsInvisible();
    }

    /// <summary>
    /// Locks all action rules together and schedules the matching unlock after duration, keeping
    /// the handle so ForceRelease can cancel it.
    /// </summary>
    public virtual void ForceStop(float duration)
    {
        m_allSemaphore.Lock();

        //Callback para liberar o lock baseado no tempo, sorry pela alocação de memória no método.
        m_forceStopBundle = CallAsync(duration, () => m_allSemaphore.Unlock());
    }

    /// <summary>
    /// Cancels the pending timed unlock first so it cannot unlock again later, then releases the
    /// lock itself.
    /// </summary>
    public virtual void ForceRelease()
    {
        if (isForceLocked())
        {
            m_forceStopBundle.Cancel();
            m_forceStopBundle = null;
            m_allSemaphore.Unlock();
        }
    }

    public bool isForceLocked()
    {
        return !m_allSemaphore.IsFree();
    }

    /// <summary>
    /// The m_frozen guard keeps lock and unlock paired: repeated Freeze calls lock once, and
    /// Unfreeze only unlocks when frozen.
    /// </summary>
    public virtual void Freeze()
    {
        if (m_frozen) return;

        m_frozen = true;
        m_freezeSem.Lock();
    }

    public virtual void Unfreeze()
    {
        if (!m_frozen) return;

        m_frozen = false;
        m_freezeSem.Unlock();
    }

    public bool IsFrozen()
    {
        return m_frozen;
    }

    /// <summary>
    /// Starting to move and turning go through CanAnd, so locked rules block them; the stop methods
    /// skip rule checks.
    /// </summary>
    public virtual void StartMoving()
    {
        if (m_motorEngine && CanAnd(ERules.WALK))
        {
            m_motorEngine.StartMoving();
        }
    }

    public virtual void StopMoving()
    {
        if (m_motorEngine && IsMoving())
        {
            m_motorEngine.StopMoving();
        }
    }

    public virtual void TurnTo(Vector3 dir)
    {
        if (m_motorEngine && CanAnd(ERules.TURN))
        {
            m_motorEngine.TurnTo(dir);
        }
    }

    public virtual void StopTurning()
    {
        if (m_motorEngine)
        {
            m_motorEngine.StopTurning();
        }
    }

    public bool IsMoving()
    {
        if (m_motorEngine)
        {
            return m_motorEngine.IsMoving();
        }
        return false;
    }

    /// <summary>
    /// Flattens the direction onto the horizontal plane, e.g. a target 3 up and 4 ahead gives (0,
    /// 0, 4), normalized to straight ahead.
    /// </summary>
    public virtual void InstantLookAt(Vector3 pos)
    {
        if (CanAnd(ERules.TURN))
        {
            Vector3 dir = (pos - transform.position);
            dir.y = 0;
            m_motorEngine.InstantTurnTo(dir.normalized);
        }
    }

    public virtual void InstantTurnTo(Vector3 dir)
    {
        if (CanAnd(ERules.TURN))
        {
            m_motorEngine.InstantTurnTo(dir);
        }
    }

    /// <summary>
    /// Turns without consulting the TURN rule, so it works even while that rule is locked.
    /// </summary>
    public virtual void ForceInstanteTurnTo(Vector3 dir)
    {
        m_motorEngine.InstantTurnTo(dir);
    }

    public void SaveOnBlackboard(System.Type key, object val)
    {
        m_blackboard.SetValue(key, val);
    }

    public T GetFromBlackboard<T>(System.Type key)
    {
        return m_blackboard.GetValue<T>(key);
    }

    /// <summary>
    /// The event helpers all forward to EventEngine from the base component.
    /// </summary>
    public void RegisterCallback(EEvents id, DActorSystemEvent callback)
    {
        EventEngine.RegisterCallback(id, callback);
    }

    public void TriggerEvent(EEvents id)
    {
        EventEngine.TriggerEvent(id);
    }

    public void TriggerEvent(EEvents id, object data)
    {
        EventEngine.TriggerEvent(id, data);
    }

    public void RemoveEventCallback(EEvents id, DActorSystemEvent callback)
    {
        EventEngine.RemoveEventCallback(id, callback);
    }

    public bool CanAnd(ERules p_rule)
    {
        return m_rules.CanAnd(p_rule);
    }

    public void AddRule(ERules r, CanRule rule)
    {
        m_rules.AddRule(r, rule);
    }
    public void RemoveRule(ERules r, CanRule rule)
    {
        m_rules.RemoveRule(r, rule);
    }

    public CGameplayMouseKeyboard GetMouseKeyboard()
    {
        return GameplayJoystick as CGameplayMouseKeyboard;
    }

    /// <summary>
    /// Prefers the joystick of the running brain and caches it; with no such brain it returns the
    /// previously cached value, which may be null.
    /// </summary>
    public CGameplayJoystick GameplayJoystick
    {
        get
        {
            var runningBrain = RunningBrain;
            if(runningBrain != null && runningBrain is IHasGameplayJoystick)
            {
                var v = (IHasGameplayJoystick)runningBrain;
                m_gameplayJoystick = v.GetGameplayJoystick();
            }
            if (m_gameplayJoystick != null)
            {
                return m_gameplayJoystick;
            }
            return null;
        }
    }

    /// <summary>
    /// The first running CNewBaseAiBrain wins, then the first enabled CBaseBrain, in GetComponents
    /// order; null when neither exists.
    /// </summary>
    public CActorComponent RunningBrain
    {
        get
        {
            CNewBaseAiBrain[] newAiBrains = GetComponents<CNewBaseAiBrain>();
            foreach(var newAi in newAiBrains)
            {
                if(newAi.Running)
                {
                    return newAi;
                }
            }
            CBaseBrain[] oldAiBrains = GetComponents<CBaseBrain>();
            foreach (var oldAi in oldAiBrains)
            {
                if (oldAi.enabled)
                {
                    return oldAi;
                }
            }
            return null;
        }
    }
 
    /// <summary>
    /// Looked up on first use and cached; while the engine is missing, every access searches again.
    /// </summary>
    public CBaseMotorEngine m_motorEngine
    {
        get
        {
            if (_m_motorEngine == null)
            {
                _m_motorEngine = GetComponent<CBaseMotorEngine>();
            }
            return _m_motorEngine;
        }
    }

    /// <summary>
    /// Same lazy lookup, but a missing effect engine logs a warning on every access.
    /// </summary>
    public CBaseEffectEngine m_effectEngine
    {
        get
        {
            if (_m_effectEngine == null)
            {
                _m_effectEngine = GetComponent<CBaseEffectEngine>();
                if (_m_effectEngine == null)
                {
                    Debug.LogWarning("CBaseEffectEngine não foi adicionada ao objeto " + name);
                }
            }
            return _m_effectEngine;
        }
    }

    public CBaseAnimationEngine2 m_animationEngine
    {
        get
        {
            if (_m_animationEngine == null)
            {
                _m_animationEngine = GetComponent<CBaseAnimationEngine2>();
            }
            return _m_animationEngine;
        }
    }
    public CGPLife GetCGPLife()
    {
        return _m_gplife;
    }

    public CRules GetRules()
    {
        return m_rules;
    }

    public IRulesSemaphore GetSemaphore(params ERules[] p_rules)
    {
        return m_rules.GetSemaphore(p_rules);
    }

    public bool IsHero()
    {
        return this is CHeroActor;
    }

    public bool IsEnemy()
    {
        return this is CEnemyActor;
    }

    public virtual bool IsBasicEnemy() { return false; }

    public bool IsSpecialEnemy()
    {
        return this is CSpecialEnemyActor;
    }

    public bool IsMiniBoss()
    {
        return this is CMiniBossActor;
    }

    public bool IsBoss()
    {
        return this is CBossActor;
    }

    /// <summary>
    /// Runs on ON_ZERO_LIFE: restores normal time scale, then raises INTERRUPT_ALL so InterruptAll
    /// releases locks and stops motion.
    /// </summary>
    private void Death(EEvents id, object data)
    {
        SetTimeScale(1);
        TriggerEvent(EEvents.INTERRUPT_ALL);
    }

    /// <summary>
    /// Unlocks the all-action semaphore once if it is held, then stops movement and turning.
    /// </summary>
    protected virtual void InterruptAll(EEvents id, object data)
    {
        if (!m_allSemaphore.IsFree())
        {
            m_allSemaphore.Unlock();
        }

        if (IsMoving())
        {
            StopMoving();
        }

        StopTurning();
    }

    public bool IsKnockbacked()
    {
        CGPKnockback p_knockback = GetComponent<CGPKnockback>();
        if (!p_knockback)
        {
            return false;
        }

        return p_knockback.IsKnockbacked();
    }

    public void ChangeDamageBonus(int bonus)
    {
        m_damageBonus += bonus;
    }

    public int GetDamageBonus()
    {
        return m_damageBonus;
    }

    public void RevertDamageMultiplier()
    {
        m_damageMultiplier.Revert();
    }

    public void ChangeDamageMultiplierBase(float baseValue)
    {
        m_damageMultiplier = new CFloatAttribute(baseValue);
    }

    /// <summary>
    /// Treats bonus as a factor and turns it into a percentage change: 1.5 gives +0.5, 0.5 gives
    /// -0.5, -1.5 gives -0.5, and values from just above -1 up to 0 pass unchanged.
    /// </summary>
    public void ChangeDamageMultiplier(float bonus)
    {
        float value = bonus;
        if (bonus > 0 && bonus < 1)
        {
            value = bonus - 1;
        }
        else if (bonus >= 1)
        {
            value--;
        }
        else if (bonus <= -1)
        {
            value++;
        }

        m_damageMultiplier.AffectByPercentage(value);
    }

    public float GetDamageMultiplier()
    {
        return m_damageMultiplier.Value;
    }

    /// <summary>
    /// Searches this object and its active children on every call, returning the first locator at
    /// that position or null.
    /// </summary>
    public CEquipmentLocator GetLocator(EAttachmentPosition p_locatorType)
    {
        CEquipmentLocator[] locs = gameObject.GetComponentsInChildren<CEquipmentLocator>();
        for (int i = 0; i < locs.Length; i++)
        {
            if (locs[i].m_position == p_locatorType)
            {
                return locs[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Asks CNetwork to run RPCMultiplyScale with RPCMode.All; each call multiplies the current
    /// scale, so calls with 2 and then 0.5 restore the original size.
    /// </summary>
    public void MultiplyScale(float mulVal)
    {
        CNetwork.Call("RPCMultiplyScale", this, RPCMode.All, mulVal);
    }

    [CriticalRPC]
    public void RPCMultiplyScale(float mulVal)
    {
        transform.localScale *= mulVal;
    }

    public override bool HasSomethingToSerialize()
    {
        return true;
    }

    /// <summary>
    /// Base data first, then damage bonus, the multiplier's current value and dodge rate;
    /// Deserialize reads the same fields in the same order.
    /// </summary>
    public override void Serialize(BitStream bts)
    {
        base.Serialize(bts);
        bts.Serialize(ref m_damageBonus);

        float value = m_damageMultiplier.Value;
        bts.Serialize(ref value);

        bts.Serialize(ref m_dodgeRate);
    }

    /// <summary>
    /// The 1 is only a start value that the stream overwrites; the received value is written into
    /// the existing multiplier.
    /// </summary>
    public override void Deserialize(BitStream bts)
    {
        base.Deserialize(bts);
        bts.Serialize(ref m_damageBonus);

        float value = 1f;
        bts.Serialize(ref value);
        m_damageMultiplier.Value = value;

        bts.Serialize(ref m_dodgeRate);
    }
}
