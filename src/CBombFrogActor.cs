/*
 * Turns a grabbable actor into a frog bomb that is armed by a throw or by SetPartyFrog, counts the
 * hits it takes, and explodes by forcing its timed area interaction. Awake sets up the Frog
 * faction and difficulty-scaled damage, then hooks the event callbacks. The first hit starts a
 * fuse and the danger zone. Enough hits or a heavy hit blow it up, and so does a collision with an
 * explode layer once it is armed. BlowUp runs only once, and the interaction's last hit raises
 * FROG_EXPLODE.
 */
using UnityEngine;

public class CBombFrogActor : CGrabbableActor
{
    /// <summary>
    /// Layers that make an armed frog explode on contact.
    /// </summary>
    public LayerMask            m_layersToExplode;
    /// <summary>
    /// With the default of 3, the third call to Hitted calls BlowUp.
    /// </summary>
    public int                  m_toExplodeHits = 3;
    public float                m_fuseTime = 5;
    private int                 m_hits = 0;
    /// <summary>
    /// Set by a throw or by SetPartyFrog; until then, collisions go to the base class instead of
    /// exploding.
    /// </summary>
    private bool                m_readyToBlow = false;
    private bool                m_partyFrog = false;
    /// <summary>
    /// Makes BlowUp force the interaction only once, even when hits, collisions and heavy hits all
    /// reach it.
    /// </summary>
    private bool                m_alreadyBlown = false;
    private CTimedAreaInteraction m_timedAreaInteraction;
    /// <summary>
    /// Delay between being thrown and activating the danger zone.
    /// </summary>
    static float s_dangerZoneThrowDelay = 0.3f;
    protected override void Awake()
    {
        base.Awake();
        m_timedAreaInteraction = GetComponent<CTimedAreaInteraction>();

        SetMyFrogFaction();
        SetMyDamage();
        // REGISTERS
        Actor.RegisterCallback(EEvents.INTERACTION_LAST_HIT, FrogLastHit);
        Actor.RegisterCallback(EEvents.GET_THROWN, FrogThrow);
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, Hitted);
        Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, HeavyHitted);
    }

    public override EExecuteReturn FilterExecute(CBaseCmd command)
    {
        if (command is CDamageCmd)
        {
            return EExecuteReturn.CONTINUE;
        }
        return base.FilterExecute(command);
    }

    public override void OnCollisionEnter(Collision col)
    {
        // Collided with myself.
        if (col.transform.IsChildOf(base.transform))
        {
            return;
        }

        // If it hasn't landed yet, let him collide with stuff, otherwise we'll blow him up
        // in the middle of the air
        if (!m_readyToBlow)
        {
            base.OnCollisionEnter(col);
            return;
        }
        // Party frogs share this frog's layer, so contact between two of them is ignored.
        if (m_partyFrog && col.gameObject.layer == base.gameObject.layer)
        {
            return;
        }

        if (CUnityUtils.CompatibleLayer(col.gameObject.layer, m_layersToExplode))
        {

            // m_wasThrown comes from the base class; an armed frog that was neither thrown nor
            // made a party frog does not explode on contact.
            if (m_partyFrog || m_wasThrown)
            {
                BlowUp();
            }
        }
    }

    public void SetPartyFrog()
    {
        m_readyToBlow = true;
        m_partyFrog = true;
        // A layer mask value of zero selects no layers, so a party frog's timed interaction
        // matches nothing by layer.
        m_timedAreaInteraction.m_interactLayers.value = 0;
    } 

    void HeavyHitted(EEvents id, object data)
    {
        BlowUp();
    }

    private void SetMyFrogFaction()
    {
        IFaction myFrog;
        // Get My faction
        if (CFactions.GetInstance().GetFaction("Frog", out myFrog))
        {
            // Get Foes
            IFaction players, enemies, targets;
            CFactions.GetInstance().GetFaction(EFactions.PLAYERS.ToString(), out players);
            CFactions.GetInstance().GetFaction(EFactions.ENEMIES.ToString(), out enemies);
            CFactions.GetInstance().GetFaction(EFactions.PLAYER_TARGETS.ToString(), out targets);
            IFaction rogueDecoy, barrels;
            CFactions.GetInstance().GetFaction(EFactions.ROGUE_DECOY.ToString(), out rogueDecoy);
            CFactions.GetInstance().GetFaction(EFactions.BARRELS.ToString(), out barrels);

            // Set Foes
            myFrog.StartHitting(players);
            // The Frog faction also hits itself, so one frog's blast reaches other frogs; only the
            // players faction is told to hit frogs in return.
            myFrog.StartHitting(enemies);
            myFrog.StartHitting(targets);
            myFrog.StartHitting(barrels);
            myFrog.StartHitting(rogueDecoy);
            myFrog.StartHitting(myFrog);
            players.StartHitting(myFrog);
        }

        // Runs whether or not the Frog lookup succeeded, using whatever GetFaction left in myFrog.
        SetFaction(myFrog);
    }

    private void SetMyDamage()
    {
        CDamageCmdUnity damage = Actor.GetRequiredComponent<CCommandHolder>().m_commandInfo.GetRequiredComponent<CDamageCmdUnity>();
        if (damage)
        {
            // The int cast truncates: a base of 25 with a multiplier of 1.3 gives 32.5, stored as
            // 32.
            damage.m_damage = (int)(damage.m_damage * CMatchController.GetInstance().DifficultyObject.MonsterDamageMultiplier);
        }
    }

    [CriticalDelegate]
    protected void Hitted(EEvents id, object data)
    {
        // Only the first hit lights the fuse. The danger zone activates 1.5 seconds later, and
        // through CallAll the interaction time becomes the current time alive plus m_fuseTime, so
        // an untouched frog still goes off when the fuse ends.
        if (m_hits <= 0)
        {
            CallAsync(1.5f, delegate()
            {GetComponent<CDangerZoneBasicRegister>().Activate();});
            CallAll(delegate()
            {
                m_timedAreaInteraction.m_timeToInteract = m_timedAreaInteraction.GetTimeAlive() + m_fuseTime;
            });
        }
        m_hits++;
        // Further hits cut the fuse short: reaching m_toExplodeHits explodes at once.
        if (m_hits >= m_toExplodeHits)
        {
            BlowUp();
        }

        
    }

    private void BlowUp()
    {
        if (m_alreadyBlown)
        {
            return;
        }

        m_alreadyBlown = true;
        m_timedAreaInteraction.ForceInteract();
    }

    private void FrogThrow(EEvents id, object data)
    {
        m_readyToBlow = true;
        CallAsync(s_dangerZoneThrowDelay, delegate()
        {
            GetComponent<CDangerZoneBasicRegister>().Activate();
        });
    }

    private void FrogLastHit(EEvents id, object data)
    {
        TriggerEvent(EEvents.FROG_EXPLODE, m_partyFrog);
    }
}
