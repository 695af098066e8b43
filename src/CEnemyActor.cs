/*
 * Holds the shared enemy logic: creep counting with the DM module, hit reactions, possession by
 * the DM, and switching the AI on or off. Awake registers the summon callback and, on the server,
 * the zero-life callback, then builds the rule semaphores. Start freezes the actor and then does
 * one of two things. It either raises ENEMY_SUMMON, whose handler unfreezes the actor after
 * m_endSummonFrame and counts the creep, or it leaves an idle enemy with its AI off. Hit reactions
 * lock semaphores and release them through delayed calls, while the possess-in and possess-out
 * methods apply and then reverse the same stat changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class CEnemyActor : CInteractiveActor
{
    public abstract override bool IsBasicEnemy();

    /// <summary>
    /// Delay passed to CallAsync before a summoned enemy unfreezes.
    /// </summary>
    public int m_endSummonFrame = 8;
    public int m_backstabStartFrame = 5;
    public int m_xpAmount = 5;

    /// <summary>
    /// Life boost given to a possessed enemy that is neither elite nor special; it is added only
    /// once per actor, because m_lifeBoostStatus keeps the status once set.
    /// </summary>
    public int m_possessionLifeBoost = 60;
    public float m_possessionLoss = 0.02f;

    public int m_lightHitFrameEnd = 9;

    public int m_heavyHitStartFrame = 4;
    public int m_heavyHitEndFrame = 4;

    public float m_heavyHitPushPower = 12.0f;
    public float m_heavyHitFriction = 1.0f;

    protected EEliteType m_eliteType = EEliteType.NONE;

    /// <summary>
    /// Set on the first zero-life event so the creep count is decremented at most once.
    /// </summary>
    private bool m_checkOut;

    private bool m_isDMPossessed = false;
    private bool m_hasDMBounty = false;
    private string m_name = null;
    private CBaseStatus m_lifeBoostStatus;

    protected ESpawnOrigin m_spawnOrigin;

    /// <summary>
    /// True from the start of a heavy hit until its end callback runs; while it is set, both light
    /// and heavy hits are ignored.
    /// </summary>
    private bool m_heavyHit;

    private bool m_wasPossessed = false;

    /// <summary>
    /// Pending unlock from the latest light hit; a new light hit cancels it before scheduling its
    /// own.
    /// </summary>
    private CCriticalComponent.CAsyncOpBundle m_lightHitBundle;
    private CCriticalComponent.CAsyncOpBundle m_possOutBundle;

    /// <summary>
    /// Separate semaphores over the same rule set, so the light-hit and heavy-hit reactions each
    /// hold and release their own lock.
    /// </summary>
    private IRulesSemaphore m_hitSem,
                            m_heavyHitSem,
                            m_castSem;

    /// <summary>
    /// Status class to restore when possession ends.
    /// </summary>
    private EStatusClass m_oldStatusClass;

    protected CEnemyActor()
    {
    }

    protected override void Awake()
    {
        base.Awake();

        if (CNetwork.IsServer())
        {
            // Only the server counts deaths against the creep count.
            RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(CheckOutEvent));
        }

        StartCoroutine("BreakProps");

        CEnemyInputBrain brain = GetComponent<CEnemyInputBrain>();

        if (brain)
        {
            brain.enabled = false;
        }

        RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));

        // Blocks attacking, casting, walking, rolling, turning and riding while a hit reaction
        // plays.
        m_hitSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, 
                                                            ERules.WALK, ERules.ROLL,
                                                            ERules.TURN, ERules.RIDE });
        m_heavyHitSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.ATTACK, ERules.CAST, 
                                                            ERules.WALK, ERules.ROLL,
                                                            ERules.TURN, ERules.RIDE });

        // Cast-only lock, held for a while after possession ends.
        m_castSem = Actor.GetRules().GetSemaphore(new ERules[] { ERules.CAST });
    }

    protected virtual void Start()
    {
        // Only a spawner-made creep that is both owned here and running on the server is passed to
        // ModifyCreep.
        if (m_spawnOrigin == ESpawnOrigin.SPAWNER &&
            CNetwork.IsMine(this) &&
            CNetwork.IsServer())
        {
            CDMMain dm = CDMMain.GetDMModule<CDMMain>();
            dm.ModifyCreep(this);
        }

        // An enemy with IDLE origin raises no summon event here, so nothing in this class
        // unfreezes it until ENEMY_SUMMON is triggered.
        Freeze();

        CIdleEnemy idle = GetComponent<CIdleEnemy>();
        if (m_spawnOrigin != ESpawnOrigin.IDLE)
        {
            TriggerEvent(EEvents.ENEMY_SUMMON);

            if (idle)
            {
                idle.SetActive(false);
            }
        }
        else
        {
            if (idle)
            {
                idle.SetActive(true);
            }

            SetAiState(false);
        }
    }

    public override void Revive(int life, bool raised)
    {
        // Reviving replaces this object: a new SUMMON creep is spawned from it at the same spot,
        // and this network object is destroyed.
        base.Revive(life, raised);

        CDMMain dm = CDMMain.GetDMModule<CDMMain>();
        dm.SpawnCreep(ESpawnOrigin.SUMMON, this, transform.position, Quaternion.identity);
        
        CNetwork.Destroy(gameObject);
    }


    void CheckOutEvent(EEvents id, object data)
    {
        if (m_checkOut)
        { // Second call is not interesting
            return;
        }

        CIdleEnemy idle = GetComponent<CIdleEnemy>();
        if (!idle ||
            (idle && !idle.IsActive()))
        { // DOES not count if its a Idle Enemy without the 'signal'
            CDMMain dm = CDMMain.GetDMModule<CDMMain>();
            // This -1 pairs with the +1 added in Summon.
            dm.ChangeCreepCount(this, -1);
        }

        m_checkOut = true;
    }

    public void SetEliteType(EEliteType type)
    {
        m_eliteType = type;
    }

    public bool IsElite()
    {
        // Elite status is decided by spawn origin, not by m_eliteType.
        return m_spawnOrigin == ESpawnOrigin.ELITE;
    }

    public EEliteType EliteType
    {
        get { return m_eliteType; }
        set { m_eliteType = value; }
    }

    public void MarkType(ESpawnOrigin origin)
    {
        m_spawnOrigin = origin;
    }

    public ESpawnOrigin GetOrigin()
    {
        return m_spawnOrigin;
    }

    protected override void TakeLightHit()
    {
        // Ignored while a heavy-hit reaction is running.
        if (m_heavyHit)
        {
            return;
        }

        if (m_lightHitBundle != null)
        {
            m_lightHitBundle.Cancel();
            m_lightHitBundle = null;
        }

        TriggerEvent(EEvents.INTERRUPT_ALL);

        // Assumes the current command has a source, and faces that source.
        InstantLookAt(GetCurrentCmd().Source.transform.position);

        m_hitSem.Lock();

        // Rules reopen after m_lightHitFrameEnd, which defaults to 9.
        m_lightHitBundle = CallAsync(m_lightHitFrameEnd, () =>
        {
            m_hitSem.Unlock();
        });

        base.TakeLightHit();
    }

    protected override void TakeMediumHit()
    {
        // Basic enemies treat a medium hit as a heavy one; other enemies get no reaction here, and
        // the base method is not called.
        if (IsBasicEnemy())
        {
            TakeHeavyHit();
        }
    }

    protected override void TakeHeavyHit()
    {
        if (m_heavyHit)
        {
            return;
        }

        CBaseCmd cmd = GetCurrentCmd();
        // The source is captured now, so the delayed push uses this attacker even if the current
        // command changes later.
        CActor src = cmd.Source;

        Vector3 sourcePosition = cmd.Source.transform.position;

        TriggerEvent(EEvents.INTERRUPT_ALL);

        InstantLookAt(sourcePosition);

        m_heavyHitSem.Lock();
        m_heavyHit = true;
        // The push is scheduled at m_heavyHitStartFrame and the release at m_heavyHitEndFrame;
        // with both at the default of 4, they are scheduled at the same delay.
        CallAsync(m_heavyHitStartFrame, () =>
        {
            // The push is skipped for dead or special enemies and when the push power is zero.
            if (!IsDead() &&
                m_heavyHitPushPower > 0.0f &&
                !IsSpecialEnemy())
            {
                ExternalExecute(new CPushCmd(src, m_heavyHitPushPower, m_heavyHitFriction, EPushHitType.RADIAL_PUSH));
            }
        });

        CallAsync(m_heavyHitEndFrame, () =>
        {
            m_heavyHitSem.Unlock();
            m_heavyHit = false;
        });

        base.TakeHeavyHit();
    }

    public void TakeBackstab()
    {
        // Only raises the backstab event, after m_backstabStartFrame (default 5); nothing here
        // deals damage.
        CallAsync(m_backstabStartFrame, () =>
           {
               TriggerEvent(EEvents.ROGUE_BACKSTAB_HIT);
           });
    }

    IEnumerator BreakProps()
    {
        // Runs for the whole life of the coroutine. Every 0.1 seconds it checks a radius-5 sphere
        // centred 0.5 units in front, on the OtherPlayerTargets layer, and sends a death command
        // to each living breakable prop it finds.
        WaitForSeconds w = new WaitForSeconds(0.1f);
        for (;;)
        {
            Collider[] cols = Physics.OverlapSphere(Actor.transform.position + Actor.transform.forward * 0.5f, 5.0f,
                1 << LayerMask.NameToLayer("OtherPlayerTargets"));

            cols = CGameplayUtilities.GetAliveActors(cols);
            foreach (Collider col in cols)
            {
                CActor ac = col.GetComponent<CBreakablePropActor>();
                if (ac != null)
                {
                    ac.ExternalExecute(new CDesignDeathCmd(Actor));
                }
            }

            yield return w;
        }
    }

    public void SetDMPossessed(bool val)
    {
        m_isDMPossessed = val;
    }

    public bool IsDMPossessed()
    {
        return m_isDMPossessed;
    }

    public void _SpecificPossessChanges()
    {
        SpecificPossessChanges();
    }

    protected virtual void SpecificPossessChanges()
    {
        // Saves the status class before overriding it, so the possess-out path can restore it.
        m_oldStatusClass = m_statusClass;

				m_statusClass = EStatusClass.ENEMY_SPECIAL;
				m_wasPossessed = true;

        CIdleEnemy idle = GetComponent<CIdleEnemy>();
        if(idle && idle.IsActive())
        { // activate idle has to be before the m_isDMPossessed
            idle.Activate();
        }

        SetDMPossessed(true);
        m_hasDMBounty = true;

        // AllBuffered means peers that join later also receive the possessed-in event.
        CNetwork.Call("RPCRaiseInPossessedEvent", this, RPCMode.AllBuffered);

        // Raises move speed to at least 10: a speed of 6 gains 10 − 6 = 4 and becomes 10, while
        // speeds of 10 or more are left alone.
        if ( m_motorEngine.m_moveSpeed.Value < 10.0f ) {
            float gap = 10.0f - m_motorEngine.m_moveSpeed.Value;
            m_motorEngine.AffectMoveSpeedByValue(gap);
        }

        // Adds +2.2 here, and possess-out subtracts 2.2 for the same kinds of enemy.
        if (!IsElite() && !IsBoss() && !IsMiniBoss())
        {
            ChangeDamageMultiplier(2.2f);
        }

        RemoveStatus<CStunnedStatus>();

        m_motorEngine.AffectTurnSpeed(25.0f);
        // Each resistance gains +1 here, and possess-out subtracts it again.
        m_hitResistance.ChangeResistance(EHitIntensity.LIGHT_HIT, 1.0f);
        m_hitResistance.ChangeResistance(EHitIntensity.MEDIUM_HIT, 1.0f);
        m_hitResistance.ChangeResistance(EHitIntensity.HEAVY_HIT, 1.0f);
        AddStatus(new CStatusInvincible(this, 0.5f, false));
        
        StopMoving();
        StopTurning();

        if (!IsElite()
            && !IsSpecialEnemy()
            && m_lifeBoostStatus == null)
        {
            m_lifeBoostStatus = AddStatus(new CStatusLifeBoost(this, m_possessionLifeBoost, true));
        }
    }

    [CriticalRPC]
    public void RPCRaiseInPossessedEvent()
    {
        TriggerEvent(EEvents.DM_POSSESSED_IN);
    }

    [CriticalRPC]
    public void RPCRaiseOutPossessedEvent()
    {
        TriggerEvent(EEvents.DM_POSSESSED_OUT);
    }

    public void _SpecificPossessOutChanges()
    {
        // Starts the bounty-clear timer before the stats are reversed.
        StartBountyRemove();
        SpecificPossessOutChanges();
    }

    protected virtual void SpecificPossessOutChanges()
    {
        m_statusClass = m_oldStatusClass;
        SetDMPossessed(false);

        CNetwork.Call("RPCRaiseOutPossessedEvent", this, RPCMode.AllBuffered);

        m_motorEngine.AffectTurnSpeed(-25.0f);
        m_hitResistance.ChangeResistance(EHitIntensity.LIGHT_HIT, -1.0f);
        m_hitResistance.ChangeResistance(EHitIntensity.MEDIUM_HIT, -1.0f);
        m_hitResistance.ChangeResistance(EHitIntensity.HEAVY_HIT, -1.0f);

        if (IsMoving())
        {
            StopMoving();
        }

        if (!IsElite() &&
            !IsBoss() &&
            !IsMiniBoss())
        {
            ChangeDamageMultiplier(-2.2f);
        }

        // Casting stays blocked for 4.0 after possession ends.
        m_castSem.Lock();
        CallAsync(4.0f, () =>
        {
            m_castSem.Unlock();
        });
    }



    protected void StartBountyRemove()
    {
        // Cancelling any pending clear means the bounty lasts 15 from the latest call, not the
        // first.
        if (m_possOutBundle != null)
        {
            m_possOutBundle.Cancel();
            m_possOutBundle = null;
        }

        m_possOutBundle = CallAsync(15.0f, () =>
        {
            m_hasDMBounty = false;
        });
    }

    public bool HasDMBountyOn()
    {
        return m_hasDMBounty;
    }



    void Summon(EEvents id, object data)
    {
        // The unfreeze is delayed by m_endSummonFrame; the checks below run immediately.
        CallAsync(m_endSummonFrame, () =>
        {
            if (IsFrozen())
            {
                Unfreeze();
            }
        });

        // A spawner-made dinosaur is not counted at all. Other dinosaurs are counted but, like
        // bosses, keep their idle and AI state unchanged.
        CDinosaurRideActor dino = this as CDinosaurRideActor;
        if (dino != null &&
            m_spawnOrigin == ESpawnOrigin.SPAWNER)
        {
            return;
        }

        if (CNetwork.IsServer())
        {
            CDMMain dm = CDMMain.GetDMModule<CDMMain>();
            dm.ChangeCreepCount(this, 1);
        }

        if (IsBoss() || IsMiniBoss() || this is CDinosaurRideActor)
        {
            return;
        }

        CIdleEnemy idle = GetComponent<CIdleEnemy>();
        if (idle)
        {
            idle.SetActive(false);
        }

        // The AI is not switched on for a possessed enemy.
        if (IsDMPossessed())
        {
            return;
        }

        SetAiState(true);
    }

    public string Name
    {
        get
        {
            // Chosen at random on first read and kept stable after that.
            if (m_name == null)
            {
                m_name = CEliteBar.GetRandomName();
            }
            return m_name;
        }
    }

    public override bool HasSomethingToSerialize()
    {
        return true;
    }

    public override void Serialize(BitStream bts)
    {
        base.Serialize(bts);

        // Deserialize reads this same field in the same order, after the base data.
        bts.Serialize(ref m_isDMPossessed);
    }

    public override void Deserialize(BitStream bts)
    {
        base.Deserialize(bts);

        bts.Serialize(ref m_isDMPossessed);
    }

    protected override bool CanInteract(CActor ha)
    {
        return false;
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd)
    {
    }

    public override string ToString()
    {
        if (IsElite())
        {
            // Elites show their random name instead of the actor name.
            return Name;
        }

        return GetActorName();
    }

    public virtual string GetActorName()
    {
        return gameObject.name;
    }

    public bool WasEverPossessed()
    {
        return m_wasPossessed;
    }

    private void SetAiState(bool toggle)
    {
        // Each brain component that is present is toggled, and missing ones are skipped.
        CNewBaseAiBrain brain = GetComponent<CNewBaseAiBrain>();
        CBasicBrawlerBrain basicBrain = GetComponent<CBasicBrawlerBrain>();
        CBaseAIBrain brainRestricted = GetComponent<CBasicBrawlerBrain>();

        if (brainRestricted)
        {
            brainRestricted.enabled = toggle;
        }

        if (brain)
        {
            brain.Running = toggle;
        }

        if (basicBrain)
        {
            basicBrain.running = toggle;
        }
    }
}
