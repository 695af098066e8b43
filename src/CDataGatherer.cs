/*
 * Collects gameplay statistics on the server. Commands applied between actors are turned into
 * interactive game events and counted into per-hero seat stats and the dungeon-master seat's info.
 * Clients forward each command to the server by RPC, and _CommandReceive does the work there.
 * Start registers event callbacks only on the server, and Update accumulates a block timer while
 * the director is neither paused nor ended. Awake fills the static instance that GetInstance
 * returns, so callers depend on Awake having run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class CDataGatherer : CCriticalComponent
{
    /// <summary>
    /// Assigned in Awake; if more than one component exists, whichever Awake ran last is the one
    /// GetInstance returns.
    /// </summary>
    static CDataGatherer m_instance;

    /// <summary>
    /// Cached only on the server in Start; Update reads it only after the same server check, so it
    /// is never touched while null on clients.
    /// </summary>
    CGameDirector m_gameDirector;

    /// <summary>
    /// Seconds of unpaused, unfinished play summed on the server; on clients Update returns early,
    /// so this stays at zero.
    /// </summary>
    float m_blockTimer;

    /// <summary>
    /// Incremented by the KillDoorOpened callback, which only the server registers, so clients
    /// report zero.
    /// </summary>
    int m_openedKillDoors = 0;

    static DIntereactiveGameEvent btv;

    public CDataGatherer()
    {
        
    }

    void Awake()
    {
        m_instance = this;
    }

    void Start()
    {
        // Clients leave here, so they register no callbacks and never cache the game director.
        if (!CNetwork.IsServer()) return;

        m_gameDirector = CGameDirector.GetInstance();

        // EvilLaugh counts into the DM seat's gameplay info, and KillDoorOpened bumps
        // m_openedKillDoors; both ignore the event data.
        CGameEventEngine.StaticRegisterCallback(EGameEvent.EVIL_LAUGH, new DGameEvent(EvilLaugh));
        CGameEventEngine.StaticRegisterCallback(EGameEvent.KILL_DOOR_OPENED, new DGameEvent(KillDoorOpened));

        // ELITE_ENEMY_DEATH is also fired by _CommandReceive when an elite dies; only a hero
        // source gets the courage test, and any other source is ignored.
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.ELITE_ENEMY_DEATH, new DIntereactiveGameEvent((id, source, target, data) =>
        {
            CHeroActor hero = source as CHeroActor;
            if (hero)
            {
                CAchievement.GetInstance().GetEquipmentAchievmentManager().TestCourage(hero);
            }
        }));
    }

    void Update()
    {
        if (!CNetwork.IsServer()) return;

        // Time.deltaTime is the frame duration in seconds, so at 60 fps each unpaused frame adds
        // about 0.0167.
        if (!m_gameDirector.IsPaused() && !m_gameDirector.IsEnded())
            m_blockTimer += Time.deltaTime;
    }


    public static CDataGatherer GetInstance()
    {
        return m_instance;
    }

    public float GetBlockTimer()
    {
        return m_blockTimer;
    }

    public int GetOpenedKillDoors()
    {
        return m_openedKillDoors;
    }

    protected void EvilLaugh(EGameEvent id, object[] data)
    {
        CGameController.GetInstance().GetDmSeat().DMGameplayInfo.EvilLaughs++;
    }

    protected void KillDoorOpened(EGameEvent id, object[] data)
    {
        m_openedKillDoors++;
    }

    /// <summary>
    /// Embark commands are dropped before routing. The server handles the command directly, while a
    /// client sends the same four arguments to the server through RPCCommandReceived.
    /// </summary>
    public void CommandReceive(CBaseCmd cmd, CActor source, CActor target, bool isTargetDead)
    {
        if(cmd is CEmbarkCmd)
            return;

        if (CNetwork.IsServer())
        {
            _CommandReceive(cmd, source, target, isTargetDead);
        }
        else
            CNetwork.Call("RPCCommandReceived", this, RPCMode.Server, cmd, source, target, isTargetDead);
    }

    [CriticalRPC]
    protected void RPCCommandReceived(CBaseCmd cmd, CActor source, CActor target, bool isTargetDead)
    {
        _CommandReceive(cmd, source, target, isTargetDead);
    }

    void _CommandReceive(CBaseCmd cmd, CActor source, CActor target, bool isTargetDead)
    {
        if (!CNetwork.IsServer()) return;

        // The seat map is built only during a match, and it stays null otherwise, so every seats
        // lookup below is guarded by matchStarted.
        bool matchStarted = CMatchController.GetInstance().IsInMatch();
        Dictionary<CHeroActor, CGameSeat> seats = null;
        if (matchStarted)
        {
            seats = CGameDirector.GetInstance().GetSeatsSortedByHero();
        }


        // A revive by a hero counts as raising a friend. A revive by an environment actor fires
        // PLAYER_REVIVE and instead counts as a death for the revived hero, plus a hero kill for
        // the DM on a DM machine.
        if (cmd is CReviveCmd)
        {
            CHeroActor targetHero = (CHeroActor)target;
            if (targetHero)
            {
                if (source as CHeroActor)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_RAISE, source, target);
                    if (matchStarted)
                    {
                        seats[((CHeroActor)source)].GameplayInfo.FriendsRevived++;
                    }
                }
                else if (source as CEnvironmentActor)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_REVIVE, source, target);
                    if (matchStarted)
                    {
                        seats[((CHeroActor)target)].GameplayInfo.Deaths++;
                        if (CMatchController.GetInstance().IsDMMachine())
                        {
                            CGameController.GetInstance().GetDmSeat().Profile.Statistics.HeroesKilled++;
                        }
                    }
                }
            }
        }

        // An ice-cube command from an ice mage on an enemy is treated as an enemy death; the kill
        // is credited to a seat only if the mage is also a hero.
        if (cmd is CIceCubeCmd && source as CIceMageActor && target as CEnemyActor)
        {
            CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.ENEMY_DEATH, source, target);

            if (source as CHeroActor && matchStarted)
            {
                seats[(CHeroActor)source].GameplayInfo.EnemyKills += 1;
            }
        }



        if (cmd is CGrabMeCmd)
        {
            // The arguments are passed in reverse: the grabbed target is the event source and the
            // command source is the event target.
            CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_GRAB, target, source);
        }

        if (cmd is CDamageCmd)
        {
            CDamageCmd dCmd = (CDamageCmd)cmd;
            CGPLife life = target.GetComponent<CGPLife>();
            if (target as CHeroActor)
            {
                // Armor is applied as a fraction and the result is truncated toward zero, e.g. 50
                // damage with armor 0.2 gives 40.
                int damageDone = (int)(dCmd.m_damage * (1f - life.GetArmor()));
                CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_HIT_TAKEN, source, target, new object[] { damageDone });

                // This rebuilds the life fraction before the hit by adding the damage back. For
                // example, with max 100, life 35 and damage 10, it gives 0.45 before and 0.35
                // after. That crosses 0.4, so PLAYER_LOW_LIFE fires once on the crossing hit.
                float currentLife = (float)(life.GetLife() + damageDone) / (float)life.GetMaxLife();
                float evaluateLife = life.GetLifePercent();
                if (currentLife > 0.4f && evaluateLife < 0.4f)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_LOW_LIFE, target, target);
                }

                CDMGameplayInfo dmInfo = CGameController.GetInstance().GetDmSeat().DMGameplayInfo;

                // Damage from a possessed enemy is added to both PossessionDamage and
                // MonsterDamage.
                CEnemyActor enemy = source as CEnemyActor;
                if (enemy != null)
                {
                    if (enemy.IsDMPossessed())
                    {
                        dmInfo.PossessionDamage += damageDone;

                    }
                    dmInfo.MonsterDamage += damageDone;
                }

                if (source as CDMActor)
                {
                    dmInfo.SpellDamage += damageDone;
                }
            }
            else if (target as CEnemyActor)
            {
                // For enemy hits, the command itself is passed as event data rather than the
                // armor-adjusted amount.
                CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.ENEMY_HIT_TAKEN, source, target, cmd);
            }

            // Death handling is chosen by target type in an else-if chain, so only the first
            // matching type runs.
            if (isTargetDead)
            {
                if (target as CEnemyActor)
                {
                    CEnemyActor enemyActor = target as CEnemyActor;
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.ENEMY_DEATH, source, target);

                    if (source as CHeroActor && matchStarted)
                    {
                        seats[(CHeroActor)source].GameplayInfo.EnemyKills += 1;
                    }

                    // In DM mode, only bounty kills are counted here; the special-enemy branch
                    // runs only outside DM mode.
                    if (CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE)
                    {
                        if (enemyActor.HasDMBountyOn() && source as CHeroActor && matchStarted)
                        {
                            seats[(CHeroActor)source].GameplayInfo.PossessionKills++;
                        }
                    }
                    else if (enemyActor.IsSpecialEnemy())
                    {
                        CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.SPECIAL_ENEMY_DEATH, source, target);
                        if (source as CHeroActor && matchStarted)
                        {
                            // Cup actors still fire SPECIAL_ENEMY_DEATH but get no chat message
                            // and no SpecialKills credit.
                            if (!(enemyActor as CCupActor))
                            {
                                string msg = "SPECIALKILLED&<" + seats[(CHeroActor)source].Profile.ProfileName() + "&" + target.ToString();
                                CChatController.GetInstance().SendLocalizedMsg(msg, Color.green);
                                seats[(CHeroActor)source].GameplayInfo.SpecialKills++;
                            }
                        }
                    }

                    // The elite and mini-boss checks are independent, and both add to EliteKills,
                    // so an enemy that is both counts twice and fires both events.
                    if (enemyActor.IsElite())
                    {
                        CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.ELITE_ENEMY_DEATH, source, target);
                        if (source as CHeroActor && matchStarted)
                        {
                            string msg = "SPECIALKILLED&<" + seats[(CHeroActor)source].Profile.ProfileName() + "&<" + target.ToString();
                            CChatController.GetInstance().SendLocalizedMsg(msg, Color.green);
                            seats[(CHeroActor)source].GameplayInfo.EliteKills += 1;
                        }
                    }

                    if (enemyActor.IsMiniBoss())
                    {
                        CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.MINI_BOSS_DEATH, source, target);
                        if (source as CHeroActor && matchStarted)
                        {
                            string msg = "SPECIALKILLED&<" + seats[(CHeroActor)source].Profile.ProfileName() + "&" + target.ToString();
                            CChatController.GetInstance().SendLocalizedMsg(msg, Color.green);
                            seats[(CHeroActor)source].GameplayInfo.EliteKills += 1;
                        }
                    }
                }
                else if (target as CBarrelActor)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.BARREL_BREAK, source, target);
                    if (source as CHeroActor && matchStarted)
                    {
                        seats[(CHeroActor)source].GameplayInfo.BarrelsDestroyed++;
                    }
                }
                else if (target as CSpawnerActor)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.SPAWNER_DEATH, source, target);
                }
                else if (target as CHeroActor)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_DEATH, source, target);

                    // DownedCount goes to the downed hero whatever downed them.
                    if (matchStarted)
                    {
                        seats[(CHeroActor)target].GameplayInfo.DownedCount++;
                    }

                    if (source as CHeroActor)
                    {
                        if (matchStarted)
                        {
                            seats[(CHeroActor)source].GameplayInfo.FriendsDowned++;
                            seats[(CHeroActor)target].GameplayInfo.DownedByFriend++;
                        }

                        // The achievement is unlocked for the network owner of the source hero
                        // even outside a match.
                        CAchievement.UnlockRemoteAchievement(source.networkView.owner, EAchievements.K_TOUGH_LOVE);
                    }
                    else if (source as CEnemyActor && ((CEnemyActor)source).IsDMPossessed())
                    {
                        CGameController.GetInstance().GetDmSeat().Profile.Statistics.HeroesKilledPossession++;
                    }
                }
                else if (target as CSheepActor)
                {
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.SHEEP_DEATH, source, target);

                    if (source as CHeroActor && matchStarted)
                    {
                        seats[(CHeroActor)source].GameplayInfo.SheepsKilled++;
                    }
                }
            }
        }

        // Hero-source stats apply to any command type, whether or not the earlier branches
        // matched.
        if (source as CHeroActor)
        {
            CHeroActor hSource = (CHeroActor)source;
            if (cmd is CDamageCmd)
            {
                // This is the raw command damage before armor, unlike the hero-target branch
                // above. DamageDone therefore counts pre-armor damage to any target type.
                int damageDone = ((CDamageCmd)cmd).m_damage;

                if (matchStarted)
                {
                    seats[hSource].GameplayInfo.DamageDone += damageDone;
                }

                // On a critical hit against an enemy, PLAYER_CRITICAL_KILL (only when the enemy
                // died) fires before the general PLAYER_CRITICAL event.
                if (cmd.m_critical && target as CEnemyActor)
                {
                    if (isTargetDead)
                        CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_CRITICAL_KILL, source, target);
                    CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_CRITICAL, source, target);
                }
            }

            // A backstab adds an enemy kill without checking isTargetDead.
            if (cmd is CBackstabCmd && matchStarted)
            {
                seats[hSource].GameplayInfo.EnemyKills++;
            }

            if (cmd is CRideInCmd)
            {
                CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.PLAYER_RIDE, source, target);
            }
        }
    }

    /// <summary>
    /// StartHolyShit and EndHolyShit fire global events with no server check, so they fire wherever
    /// they are called.
    /// </summary>
    public void StartHolyShit()
    {
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.START_HOLY_SHIT);
    }

    public void EndHolyShit()
    {
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.END_HOLY_SHIT);
    }
}
