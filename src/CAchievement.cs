/*
 * Tracks and unlocks achievements through a Steam-backed provider, and keeps one scene instance
 * reachable through a static singleton. On the server, each back-end level load hooks gameplay
 * events. Block start and end, player attacks and sheep deaths feed per-block state that decides
 * the sheep and never-attacked achievements when a block ends. Unlocks that belong to other peers
 * go out as RPCs, either to all players or to one owner. Profile statistics can be checked in one
 * pass that stores the result, and a companion manager runs equipment-based tests that route each
 * unlock to the local player or to the hero's owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CAchievement : CCriticalComponent
{
    /// <summary>
    /// Set in Awake; GetInstance and the static UnlockRemoteAchievement read it, so they need a
    /// live instance in the scene.
    /// </summary>
    private static CAchievement m_instance;
    /// <summary>
    /// Shared by every static lookup and by Store; created once when the class is first used,
    /// independent of any instance.
    /// </summary>
    private static IAchievementProvider m_provider = new CSteamAchievementProvider();

    /// <summary>
    /// Engine the callbacks were last registered on, so a level load that finds the same engine
    /// does not register them twice.
    /// </summary>
    protected CGameEventEngine m_lastGEE;
    /// <summary>
    /// Sources of PLAYER_ATTACK events since the last never-attacked check; may hold duplicates and
    /// destroyed actors, which CheckNeverAttack prunes and clears.
    /// </summary>
    private List<CActor> m_attackingPlayers = new List<CActor>();

    /// <summary>
    /// False at block start and set by any sheep death; read at block end.
    /// </summary>
    protected bool m_anySheepKilled;
    
    private CEquipmentAchievmentsManager m_equipAchievments = new CEquipmentAchievmentsManager();
    
    protected void Awake()
    {
        m_instance = this;
        BackEndEvents.OnBackEndLevelLoaded.Register(OnBackEndLevelLoaded);
    }

    private void Update()
    {
        // Debug shortcuts active only in the editor: Ctrl+Shift+Insert logs each achievement's
        // state, and Ctrl+Shift+PageUp resets Steam stats and stores them.
        if (Application.isEditor)
        {
            if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.Insert))
            {
                PrintAchivs();
            }

            if (Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.LeftShift) && Input.GetKeyDown(KeyCode.PageUp))
            {
                Debug.LogWarning("Clearing achievements");
                // Passing true clears achievements along with stats, and StoreStats commits the
                // reset.
                CSteam.SteamInterface.Stats.ResetAllStats(true);
                CSteam.SteamInterface.Stats.StoreStats();
            }
        }
    }

    private void PrintAchivs()
    {
        foreach (EAchievements a in Enum.GetValues(typeof(EAchievements)))
        {
            Debug.LogWarning("ACHIV " + a + " UNLOCKED? " + GetAchievement(a).IsUnlocked());
        }
    }

    public static CAchievement GetInstance()
    {
        return m_instance;
    }

    protected void OnBackEndLevelLoaded(string p_levelName)
    {
        // Only the server tracks gameplay events; clients get their unlocks through RPCs.
        if (!CNetwork.IsServer())
        {
            return;
        }

        StartCoroutine("RegisterGameplayEvents");
    }

    protected IEnumerator RegisterGameplayEvents()
    {
        // Waits one frame before looking up the event engine, which may not exist yet right after
        // the load event.
        yield return null;
        
        CGameEventEngine engine = CGameEventEngine.GetInstance();
        if (engine == null)
        {
            yield break;
        }
        // A reload that keeps the same engine would otherwise get every callback registered a
        // second time.
        if ( engine == m_lastGEE )
        {
            yield break;   
        }

        m_lastGEE = engine;

        engine.RegisterCallback(EGameEvent.BLOCK_START, BlockStart);
        engine.RegisterCallback(EGameEvent.BLOCK_END, BlockEnd);
        // Every attack appends its source, repeats included; only membership matters later.
        engine.RegisterCallback(EInteractiveGameEvent.PLAYER_ATTACK, (id, source, target, data) => {m_attackingPlayers.Add(source);});
        engine.RegisterCallback(EInteractiveGameEvent.SHEEP_DEATH, SheepKilled);
    }

    protected void BlockStart(EGameEvent p_id, object data)
    {
        m_anySheepKilled = false;
    }

    protected void BlockEnd(EGameEvent p_id, params object[] data)
    {
		// Block-end events without arguments are ignored, which skips both checks.
		if(data.Length <= 0)
			return;
		
		
        // The first argument is the block's success flag; a value that is not a bool would throw
        // here.
        bool success = (bool)data[0];
        // Example: a successful block with no sheep deaths since BLOCK_START unlocks
        // K_FRIEND_SHEEP on every peer, the server included.
        if (!m_anySheepKilled && success)
        {
            CNetwork.Call("RPC_UnlockAchievement", this, RPCMode.All, EAchievements.K_FRIEND_SHEEP);
        }

        // Every peer gets the never-attacked check, but only the server, where attackers are
        // tracked, runs it; unlocks for other players' heroes are sent to their owners.
        CNetwork.Call("CheckNeverAttack", this, RPCMode.All);
    }

    [CriticalRPC]
    protected void CheckNeverAttack()
    {
        // Only the server holds the attack list; clients that receive this RPC return at once.
        if (!CNetwork.IsServer())
        {
            return;
        }

        // Walks backwards so RemoveAt does not shift entries not yet visited; Unity reports
        // destroyed actors as null here.
        for ( int i = m_attackingPlayers.Count - 1; i >= 0; i-- )
        {
            if ( m_attackingPlayers[i] == null )
            {
                m_attackingPlayers.RemoveAt(i);
            }
        }

        // Bots and seats without a hero are skipped, and each human hero absent from the attack
        // list gets the full-tank equipment test.
        var gameSeats = CGameController.GetInstance().GetAllGameSeats();
        for (int i = 0; i < gameSeats.Length; i++)
        {
            if (gameSeats[i].GameplayInfo.Hero == null)
            {
                continue;
            }

            if (gameSeats[i].IsBot)
            {
                continue;
            }

            if (!m_attackingPlayers.Contains(gameSeats[i].GameplayInfo.Hero))
            {
                GetEquipmentAchievmentManager().TestFullTank(gameSeats[i].GameplayInfo.Hero);
            }
        }

        // Cleared so the next block starts with no recorded attackers.
        m_attackingPlayers.Clear();
    }

    protected void SheepKilled(EInteractiveGameEvent id, CActor s, CActor t, params object[] data)
    {
        m_anySheepKilled = true;
    }
    
    /// <summary>
    /// Server-only send of the unlock RPC to one network player, routed through the static
    /// instance.
    /// </summary>
    public static void UnlockRemoteAchievement(NetworkPlayer np, EAchievements p_achievement)
    {
        CNetwork.Call__ServerUseOnly("RPC_UnlockAchievement", m_instance, np, p_achievement);        
    }

    [CriticalRPC]
    protected void RPC_UnlockAchievement(EAchievements p_achievement)
    {
        // Runs on each receiving peer and unlocks in that peer's own provider.
        GetAchievement(p_achievement).Unlock(true);
    }

    /// <summary>
    /// Broadcasts to every peer, the server included; on a client it only logs an error.
    /// </summary>
    public void RemoteUnlockAchivementAll__ServerUseOnly(EAchievements p_achievement)
    {
        if (CNetwork.IsServer())
        {
            CNetwork.Call("RPC_UnlockAchievement", this, RPCMode.All, p_achievement);
        }
        else
        {
            Debug.LogError("RemoteUnlockAchivementAll__ServerUseOnly should be used only on the server, duuh!");
        }
    }

    /// <summary>
    /// Sends to one player; on a client the call does nothing and logs nothing.
    /// </summary>
    public void RemoteUnlockAchivement__ServerUseOnly(EAchievements p_achievement, NetworkPlayer player)
    {
        if (CNetwork.IsServer())
        {
            CNetwork.Call__ServerUseOnly("RPC_UnlockAchievement", this, player, p_achievement);
        }
    }

    public static IAchievement GetAchievement(EAchievements p_achievement)
    {
        return m_provider.Provide(p_achievement);
    }

    public static bool Store()
    {
        return m_provider.Store();
    }

    /// <summary>
    /// Checks profile statistics and owned items in one pass and unlocks each achievement whose
    /// rule holds. It keeps no memory of earlier passes, so rules that held before are checked
    /// again, and Store runs once at the end.
    /// </summary>
    public static void AwardProfileBasedAchievements(IProfile p_profile)
    {
        var stats = p_profile.Statistics;
        // 6 * 60 * 60 is 21600, and the test is inclusive, so exactly that value counts.
        if (stats.TotalPlayTime >= 6 * 60 * 60) // 6 horas
        {
            GetAchievement(EAchievements.K_PARK_REGULAR).Unlock(false);
        }

        var difficulties = CDifficultySettings.GetInstance().GetAllDifficulties(EPlayMode.ADVENTURE_MODE);
        // Each adventure-mode difficulty checks its own playthrough achievements for the three
        // listed playthroughs.
        foreach (IDifficultData p_data in difficulties)
        {
            p_data.CheckPlaythruAchievCompletion(stats, EPlayThru.ARCANE_KINGDOM);
            p_data.CheckPlaythruAchievCompletion(stats, EPlayThru.DMT);
            p_data.CheckPlaythruAchievCompletion(stats, EPlayThru.CANNIBAL_KINGDOM);
        }

        if (stats.ChallengesCleared.Count > 0)
        {
            GetAchievement(EAchievements.K_CHALLENGE_ACCEPTED).Unlock(false);
        }

        // Both gold tests are strict: 5000 career gold is not enough but 5001 is, and 100000
        // likewise misses the second test.
        if (stats.GetCarrerGold() > 5000)
        {
            GetAchievement(EAchievements.K_MY_FIRST_LOOT).Unlock(false);
        }

        if (stats.GetCarrerGold() > 100000)
        {
            GetAchievement(EAchievements.K_GOLD_FEVER).Unlock(false);
        }

        if (stats.DMMMatchesWon_Heroes > 0)
        {
            GetAchievement(EAchievements.K_THE_POWER_OF_FRIENDSHIP).Unlock(false);
        }

        if (stats.DMMMatchesWon_DM > 0)
        {
            GetAchievement(EAchievements.K_THE_POWER_OF_EVIL).Unlock(false);
        }

        // The card and item checks compare the profile against every entry of that kind in the
        // item database.
        if (CheckGotAllCardsOfType(p_profile, ECardType.SPELL))
        {
            GetAchievement(EAchievements.K_WARLOCK).Unlock(false);
        }

        if (CheckGotAllCardsOfType(p_profile, ECardType.MONSTER))
        {
            GetAchievement(EAchievements.K_MONSTER_BREEDER).Unlock(false);
        }   

        if (CheckGotAllCardsOfType(p_profile, ECardType.SPECIAL))
        {
            GetAchievement(EAchievements.K_MONSTER_MASTER).Unlock(false);
        }

        if (CheckGotAllDMItemsOfType(p_profile, typeof(CDMTraitItemDescription)))
        {
            GetAchievement(EAchievements.K_VERSED_IN_EVIL).Unlock(false);
        }

        if (CheckGotAllDMItemsOfType(p_profile, typeof(CDMCommanderItemDescription)))
        {
            GetAchievement(EAchievements.K_BOARD_OF_DIRECTORS).Unlock(false);
        }

        if (CheckGotAllDMItemsOfType(p_profile, typeof(CDMPossessAbilityDescription)))
        {
            GetAchievement(EAchievements.K_WITH_MY_OWN_HANDS).Unlock(false);
        }

        // Requires exactly 100; any other value fails.
        if (p_profile.Statistics.GetGameCompletion() == 100)
        {
            GetAchievement(EAchievements.K_THE_COMPLETE_PLAYER).Unlock(false);
        }

        // Each hero class needs exactly three completed playthroughs; a count above three does not
        // unlock.
        if (stats.GetCompletedPlaythrusPerHero(ECharacterClass.WARRIOR).Count == 3)
        {
            GetAchievement(EAchievements.K_GLORY_AND_JUSTICE).Unlock(false);
        }

        if (stats.GetCompletedPlaythrusPerHero(ECharacterClass.ROGUE).Count == 3)
        {
            GetAchievement(EAchievements.K_SOMEONE_GOT_STABBED).Unlock(false);
        }
        if (stats.GetCompletedPlaythrusPerHero(ECharacterClass.MAGE).Count == 3)
        {
            GetAchievement(EAchievements.K_PHENOMENAL_COSMIC_POWERS).Unlock(false);
        }

        // One store call commits all the unlocks made above.
        Store();
    }

    /// <summary>
    /// Compares counts only: the check passes when the profile holds as many items of the type as
    /// the database, and it also returns true when both counts are zero.
    /// </summary>
    protected static bool CheckGotAllDMItemsOfType(IProfile p_profile, Type p_type)
    {
        var countInProfile = p_profile.GetAllDMItemsOfType(p_type).Count;
        var countOnDatabase = CItemController.GetInstance().GetAllDMItemsOfType(p_type).Count;

        return countInProfile == countOnDatabase;
    }

    /// <summary>
    /// True when the profile holds every card of the type; an empty card list also returns true.
    /// </summary>
    protected static bool CheckGotAllCardsOfType(IProfile p_profile, ECardType p_cardType)
    {
        var spells = CItemController.GetInstance().GetAllDMCardsOfType(p_cardType);
        foreach (var desc in spells)
        {
            if (!p_profile.HasItem(desc))
            {
                return false;
            }
        }
        
        return true;
    }

    public IEquipmentAchievmentsManager GetEquipmentAchievmentManager()
    {
        return m_equipAchievments;
    }
}

/// <summary>
/// Runs the equipment-based achievement tests. Each test either unlocks for a single hero's owner
/// or, for party sets, broadcasts to all peers.
/// </summary>
class CEquipmentAchievmentsManager : IEquipmentAchievmentsManager
{
    public void TestHeart(CHeroActor hero)
    {
        GiveAchievmentIfEquiped(hero, "W_ARMOR_08", EAchievements.K_HEART);
    }

    public void TestCourage(CHeroActor hero)
    {
        // The armor is checked only when life percent is below 0.1.
        if (hero.GetCGPLife().GetLifePercent() < 0.1f)
            GiveAchievmentIfEquiped(hero, "M_ARMOR_17", EAchievements.K_COURAGE);
    }

    public void TestSweetLemonade(CHeroActor hero)
    {
        GiveAchievmentIfEquiped(hero, "R_ARMOR_14", EAchievements.K_SWEET_LEMONADE);
    }

    public void TestGoThereAndComeBackAgain()
    {
        // The party set is checked only at difficulty level 3.
        if (CMatchController.GetInstance().DifficultyObject.Level == 3)
        {
            TestForPartyEquipmentAndUnlock(new[] { "M_ARMOR_06", "R_ARMOR_10", "W_ARMOR_14" }, EAchievements.K_GO_THERE_AND_COME_BACK_HERE_AGAIN);
        }
    }

    public void TestConjurerOfCheapTricks()
    {
        TestForPartyEquipmentAndUnlock(new[] { "M_ARMOR_06", "R_ARMOR_10", "W_ARMOR_14" }, EAchievements.K_A_CONJURER_OF_CHEAP_TRICKS);
    }

    public void TestShutUpAndGetOnMyHorse()
    {
        if (CMatchController.GetInstance().GetAccumulatedBlockResult().BlockTime < 30 * 60) //Conta em segundos, 30 min
        {
            TestForPartyEquipmentAndUnlock(new[] { "M_ARMOR_11", "R_ARMOR_14", "W_ARMOR_15" }, EAchievements.K_SHUT_UP_AND_GET_ON_MY_HORSE);
        }
    }

    //ROGUE
    public void TestStabStuffSenseless(CHeroActor hero)
    {
        GiveAchievmentIfEquiped(hero, "R_WEAPON_DG_12", EAchievements.K_STAB_STUFF_SENSELESS);
    }
    public void TestPerfectShot(CHeroActor hero)
    {
        GiveAchievmentIfEquiped(hero, "R_WEAPON_AC_07", EAchievements.K_THE_PERFECT_SHOT);
    }

    // MAGE
    public void TestSpreadTheCool(CHeroActor hero, int slowedCount)
    {
        // Six or more slowed targets qualify; five does not.
        if(slowedCount >= 6)
            GiveAchievmentIfEquiped(hero, "M_WEAPON_IC_05", EAchievements.K_SPREAD_THE_COOL);
    }
    public void TestHardBoiled()
    {

        // Checks every human seat that has a hero; damage must exceed 16000, so exactly 16000
        // misses.
        var gameSeats = CGameController.GetInstance().GetAllGameSeats();
        for (int i = 0; i < gameSeats.Length; i++)
        {
            if (gameSeats[i].GameplayInfo.Hero == null)
            {
                continue;
            }

            if (gameSeats[i].IsBot)
            {
                continue;
            }

            if(gameSeats[i].GameplayInfo.DamageDone > 16000)
                GiveAchievmentIfEquiped(gameSeats[i].GameplayInfo.Hero, "M_WEAPON_FR_05", EAchievements.K_HARD_BOILED);
        }
    }

    //WARRIOR
    public void TestFullTank(CHeroActor hero)
    {
        GiveAchievmentIfEquiped(hero, "W_WEAPON_WS_05", EAchievements.K_FULL_TANK);
    }

    public void TestSpartanPhalanx()
    {
        // The same item is listed three times, so three different heroes must have it equipped,
        // because each hero uses up at most one entry.
        TestForPartyEquipmentAndUnlock(new[] {"W_WEAPON_LC_02", "W_WEAPON_LC_02", "W_WEAPON_LC_02"}, EAchievements.K_SPARTAN_PHALANX);
    }

    /// <summary>
    /// Party unlocks go to every peer through the server-only broadcast, so this only unlocks when
    /// run on the server.
    /// </summary>
    private void TestForPartyEquipmentAndUnlock(string[] itens, EAchievements achivment)
    {
        if(IsPartyEquiped(itens))
            CAchievement.GetInstance().RemoteUnlockAchivementAll__ServerUseOnly(achivment);
    }

    /// <summary>
    /// Greedy match: scanning from the end, each party member with a CHeroActor removes at most one
    /// still-needed item it has equipped, and the party qualifies when nothing remains. Example:
    /// with [A, B, C] needed, a hero wearing A and C removes only C, so A must come from another
    /// hero.
    /// </summary>
    private bool IsPartyEquiped(string[] itens)
    {
        var partyColliders = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        var remains = new List<string>(itens);
        for (int i = 0; i < partyColliders.Length; i++)
        {
            var h = partyColliders[i].GetComponent<CHeroActor>();
            if (h)
            {
                for (int j = remains.Count - 1; j >= 0; j--)
                {
                    if(h.IsEquipped(remains[j]))
                    {
                        remains.RemoveAt(j);
                        break;
                    }
                }
            }
        }

        return remains.Count == 0;
    }

    /// <summary>
    /// An owned hero unlocks locally; otherwise the RPC goes to the player of the matching human
    /// seat, and a hero without such a seat gets nothing.
    /// </summary>
    private void GiveAchievmentIfEquiped(CHeroActor hero, string equipId, EAchievements achievment)
    {
        var player = Network.player;

        var gameSeats = CGameController.GetInstance().GetAllGameSeats();
                                
        if (hero.IsEquipped(equipId))
        {
            // Heroes controlled on this machine unlock here directly.
            if (CNetwork.IsMine((MonoBehaviour)hero))
            {
                CAchievement.GetAchievement(achievment).Unlock(true);
            }
            else
            {
                bool found = false;
                foreach (CGameSeat p_seat in gameSeats)
                {
                    if (!p_seat.IsBot && p_seat.GameplayInfo.Hero == hero)
                    {
                        player = p_seat.Player;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    // This only sends from the server; on a client, remote heroes get no unlock.
                    CAchievement.GetInstance().RemoteUnlockAchivement__ServerUseOnly(achievment, player);
                }
            }
        }
    }
}
