/*
 * Runs the end-of-match scoreboard for a networked match with a DM seat and hero seats, and
 * collects votes on what happens next. On entry the server builds a vote manager and shows the DM
 * scoreboard. It then sends the other peers the block results and each seat's build by RPC, and
 * each of them builds its own scoreboard with per-seat vote frames in SyncBlockResult. Button
 * handlers send Vote, RemoveVoter and ready flags to the server, where CVoteManager counts them.
 * Once every remaining voter has voted, CheckVoting goes back to the lobby or reloads the current
 * level. A quit match or the loss of the last seat leads to the main menu.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Newtonsoft;
using Newtonsoft.Json;



public class CDMScoreboardState : CBaseGameState
{
    // Dinamic prefabs
    static private string s_scoreboardGUIPrefabPath = "Scoreboard";
    /// <summary>
    /// These are Resources paths. ScoreboardDM is the server's view and Scoreboard is the other
    /// peers' view. The four *_scoreboard prefabs fill a seat frame according to whether it holds a
    /// bot, a local player, a remote player, or a local player who has already voted.
    /// </summary>
    static private string s_dmScoreboardGUIPrefabPath = "ScoreboardDM";
    static private string s_botPrefab = "Bot_scoreboard";
    static private string s_playerPrefab = "ContinueOrLobby_scoreboard";
    static private string s_remotePlayerPrefab = "RemotePlayer_scoreboard";
    static private string s_cancelPrefab = "Cancel_scoreboard";

    // We must not store game objects
    private GameObject m_scoreboard;
    /// <summary>
    /// Created only on the server in OnEnterState. The Vote and RemoveVoter RPCs dereference it, so
    /// those RPCs must run only there.
    /// </summary>
    private CVoteManager m_manager;
    /// <summary>
    /// Spawn points along the x axis for the cinematic hero models, indexed by seat array position
    /// in InstantiateBuild. Only indices 0 to 2 exist.
    /// </summary>
    private Vector3[] m_pos = new Vector3[3] {  new Vector3(3.5f,0,0), 
                                                new Vector3(0,0,0),
                                                new Vector3(-3.5f,0,0)};
    /// <summary>
    /// Reset to NONE on each entry; the actual tally is kept in m_manager.
    /// </summary>
    private EVote[] m_votes = new EVote[4];

    public override void OnEnterState(CBaseGameState p_oldState)
    {
        for (int i = 0; i < m_votes.Length; i++)
            m_votes[i] = EVote.NONE;

        CMouseCursor.GetInstance().ShowCursor(true);

        // Only the server holds the match results and the vote manager. The other peers build
        // their view from the SyncBlockResult and InstantiateBuild RPCs sent below.
        if (CNetwork.IsServer())
        {
            // Counts the seats that have a profile and adds one. For example, three seats with
            // profiles give 4 voters, and the vote completes only when 4 votes are stored.
            m_manager = new CVoteManager(CGameController.GetInstance().
                GetAllGameSeats().Where( arg => arg.Profile != null ).Count() + 1);

            // The accumulated result fills both result parameters of SyncBlockResult, together
            // with the DM profile name and the win flag, so the other peers can fill the same stat
            // labels.
            CNetwork.Call("SyncBlockResult", this, RPCMode.OthersBuffered, 
                JsonConvert.SerializeObject(CMatchController.GetInstance().GetAccumulatedBlockResult()),
                JsonConvert.SerializeObject(CMatchController.GetInstance().GetAccumulatedBlockResult()),
                CGameController.GetInstance().GetDmSeat().Profile.ProfileName(),
                CMatchController.GetInstance().PlayersWon); //sync the block result

            GameObject prefab = (GameObject)Resources.Load(s_dmScoreboardGUIPrefabPath);
            m_scoreboard = LoadGUIPrefab(prefab);

            // The server passes the DM seat's real gold, while SyncBlockResult on the other peers
            // shows 0.
            UpdateStatShowed(m_scoreboard.GetComponentInChildren<CWidget>(),
                CMatchController.GetInstance().GetAccumulatedBlockResult(),
                CMatchController.GetInstance().GetAccumulatedBlockResult(),
                CMatchController.GetInstance().PlayersWon,
                CGameController.GetInstance().GetDmSeat().Profile.ProfileName(),
                CGameController.GetInstance().GetDmSeat().Profile.Gold);

            m_scoreboard.GetComponent<CDMScoreboardController>().SetModel(
                CMatchController.GetInstance().GetAccumulatedBlockResult(),
                CMatchController.GetInstance().GetAccumulatedBlockResult());

            // Remote chat window on dm scoreboard for servers - on client it is handled in a synced RPC -
            CWidget chatWidget = m_scoreboard.GetComponentInChildren<CWidget>().FindTagged("chatRelative");
            if (chatWidget != null)
                CChatController.GetInstance().OpenChatWindow(chatWidget);


            // Each build is sent with its seat array index, and InstantiateBuild uses that index
            // to pick a spawn point from m_pos.
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();

            for (int i = 0; i < seats.Length; i++)
            {
                string sbuild = JsonConvert.SerializeObject(seats[i].BuildDefinition);
                CNetwork.Call("InstantiateBuild", this, RPCMode.OthersBuffered, i, sbuild);
            }

        }

        // These four subscriptions are made on every peer and are undone in OnExitState.
        BackEndEvents.MatchQuitedOnServer.Register(OnMatchQuit);
        BackEndEvents.LastGameSeatTryReset.Register(LastSeatDeactivated);

        BackEndEvents.PreLocalPlayerDeactivated.Register(OnPlayerDeactivate);
        BackEndEvents.PreRemotePlayerDeactivated.Register(OnPlayerDeactivate);
    }

    void OnPlayerDeactivate(CGameSeat seat, EDeactivationReason reason)
    {
        // Seats deactivated for a game restart are left alone. For any other reason, the seat's
        // voter is dropped and the seat is marked ready so the DM view stops waiting on it. Its
        // name label is also replaced by Bot.
        if (reason != EDeactivationReason.GAME_RESTARTED)
        {
            CNetwork.Call("RemoveVoter", this, RPCMode.Server, seat.Profile.GetGUID());
            CNetwork.Call("SetHeroReady", this, RPCMode.Server, seat.ServerPos, true);
            m_scoreboard.GetComponentInChildren<CWidget>().ExecuteOnTagged<CLabel>
                ("seat" + seat.ServerPos + "Name", (CLabel obj) =>
                {
                    obj.TextCode = "Bot";
                });
        }
    }

    void OnMatchQuit()
    {
        // The coroutine defers the disconnect and the level load until after this event handler
        // has returned.
        StartCoroutine(QuitToMainMenuAfterDelay());
    }

    IEnumerator QuitToMainMenuAfterDelay()
    {
        yield return new WaitForSeconds(0.1f);

        if (CNetwork.IsConnected())
        {
            CNetworkController.GetInstance().Disconnect();
        }

        // The state changes only in the completion callback, once MainMenu has finished loading.
        CGameController.GetInstance().LoadLevel("MainMenu", true, true).OnCompletion =
            (r) => { CGameState.ChangeState<CMainMenuState>(); };
    }

    void CreateVoteInterface()
    {
        // Seat frames are filled according to seat state. Local players get vote buttons, while
        // bots and remote players get static faces. Seats in any other state keep whatever the
        // frame already shows.
        CGameSeat[] allSeats = CGameController.GetInstance().GetAllGameSeats();
        for (int i = 0; i < allSeats.Length; i++)
        {
            if(allSeats[i].State == ESeatState.LOCAL_ALLOCATED)
            {
                ChangeToPlayerFace(allSeats[i].ServerPos);
            }
            else if (allSeats[i].IsBot)
            {
                ChangeFrameFace(allSeats[i].ServerPos, s_botPrefab);
            }
            else if(allSeats[i].State == ESeatState.REMOTE_CLIENT_REPRESENTATION || allSeats[i].State == ESeatState.ALLOCATED_FOR_CLIENT )
            {
                ChangeFrameFace(allSeats[i].ServerPos, s_remotePlayerPrefab);
            }
        }
    }

    [CriticalRPC]
    protected void InstantiateBuild(int pos, string sbuild)
    {
        // pos must be 0 to 2 because m_pos has only three entries. The built model is posed with
        // the lobbyIdle animation.
        CCharacterBuildDefinition build = JsonConvert.DeserializeObject<CCharacterBuildDefinition>(sbuild);
        GameObject go = build.BuildCinematic(m_pos[pos], Quaternion.identity);
        go.GetComponent<CBaseAnimationEngine2>().Play("lobbyIdle");
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        // Mirrors the registrations in OnEnterState so that none of the handlers outlive the
        // state.
        BackEndEvents.MatchQuitedOnServer.Unregister(OnMatchQuit);
        BackEndEvents.LastGameSeatTryReset.Unregister(LastSeatDeactivated);

        BackEndEvents.PreLocalPlayerDeactivated.Unregister(OnPlayerDeactivate);
        BackEndEvents.PreRemotePlayerDeactivated.Unregister(OnPlayerDeactivate);
        Destroy(m_scoreboard);
    }

    void BackToLobby()
    {
        Debug.LogError("BackToLobby");
        string levelToLoad = "MainMenu";
        // MainMenu is loaded first, and the lobby state is entered only from the completion
        // callback.
        var future = CGameController.GetInstance().LoadLevel(levelToLoad, true, true);
        future.OnCompletion = (AsyncResponseCallback)((CAsyncResponse resp) =>
        {
            CGameState.ChangeState<CDMModeLobbyState>();
        });
    }


    void LastSeatDeactivated(CGameSeat s, EDeactivationReason reason)
    {
        // Only the server quits the match. Every peer then disconnects if it is still connected
        // and returns to the main menu.
        if (CNetwork.IsServer())
            CMatchController.GetInstance().QuitMatch();

        if (CNetwork.IsConnected())
        {
            CNetworkController.GetInstance().Disconnect();
        }

        CGameController.GetInstance().LoadLevel("MainMenu", true, true).OnCompletion =
            (resp) => { CGameState.ChangeState<CMainMenuState>(); };
    }

    protected void CButtonEvent_changeLoadoutDM(CButtonEvent ev)
    {
        ev.Skip();
        // Both DM vote buttons work the same way. They swap VotesFace for CancelFace, cast the
        // DM's vote on the server under the DM profile GUID, and show the DM as ready on the other
        // peers.
        ChangeToCancelFaceDM();

        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
        CNetwork.Call("Vote", this, RPCMode.Server, EVote.LOBBY, dmSeat.Profile.GetGUID());
        CNetwork.Call("SetDMReady", this, RPCMode.OthersBuffered, true);
    }

    protected void CButtonEvent_continueDM(CButtonEvent ev)
    {
        ev.Skip();
        ChangeToCancelFaceDM();

        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
        CNetwork.Call("Vote", this, RPCMode.Server, EVote.CONTINUE, dmSeat.Profile.GetGUID());
        CNetwork.Call("SetDMReady", this, RPCMode.OthersBuffered, true);
    }

    protected void CButtonEvent_quitDM(CButtonEvent ev)
    {
        ev.Skip();
        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
        CGameController.GetInstance().DeactivateSeat(dmSeat, EDeactivationReason.PLAYER_CHOICE);
    }

    protected void CButtonEvent_cancelDM(CButtonEvent ev)
    {
        ev.Skip();
        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
        // Voting NONE deletes the DM's entry in CVoteManager.Vote, so the DM counts as not having
        // voted again.
        CNetwork.Call("Vote", this, RPCMode.Server, EVote.NONE, dmSeat.Profile.GetGUID());
        CNetwork.Call("SetDMReady", this, RPCMode.OthersBuffered, false);
        ChangeToVoteFaceDM();
    }

    /// <summary>
    /// The index is a frame position, which is the seat's server position.
    /// </summary>
    protected void CButtonEvent_continue(CButtonEvent ev, int index)
    {
        ev.Skip();
        // The frame's vote buttons are replaced by a cancel button before the ready flag and the
        // vote go to the server.
        ChangeToCancelFace(index);

        CGameSeat seat = CGameController.GetInstance().GetSeatOnServerPos(index);

        CNetwork.Call("SetHeroReady", this, RPCMode.Server, index, true);
        CNetwork.Call("Vote", this, RPCMode.Server, EVote.CONTINUE, seat.Profile.GetGUID());
    }

    protected void CButtonEvent_backToLobby(CButtonEvent ev, int index)
    {
        ev.Skip();
        ChangeToCancelFace(index);

        CGameSeat seat = CGameController.GetInstance().GetSeatOnServerPos(index);

        CNetwork.Call("SetHeroReady", this, RPCMode.Server, index, true);
        CNetwork.Call("Vote", this, RPCMode.Server, EVote.LOBBY, seat.Profile.GetGUID());
    }

    /// <summary>
    /// The voter is removed before the seat is deactivated. The deactivation also fires
    /// OnPlayerDeactivate, which sends RemoveVoter again; the vote manager removes each GUID only once.
    /// </summary>
    protected void CButtonEvent_quit(CButtonEvent ev, int index)
    {
        ev.Skip();
        // The frame shows the bot face right away, before the seat is deactivated.
        ChangeToBotFace(index);
        CGameSeat seat = CGameController.GetInstance().GetSeatOnServerPos(index);
        CNetwork.Call("RemoveVoter", this, RPCMode.Server, seat.Profile.GetGUID());
        CGameController.GetInstance().DeactivateSeat(seat, EDeactivationReason.PLAYER_CHOICE);
    }

    protected void CButtonEvent_cancel(CButtonEvent ev, int index)
    {
        ev.Skip();
        // Cancel restores the vote buttons, clears the ready flag on the server, and withdraws the
        // vote by sending NONE.
        ChangeToPlayerFace(index);
        CGameSeat seat = CGameController.GetInstance().GetSeatOnServerPos(index);
        CNetwork.Call("SetHeroReady", this, RPCMode.Server, index, false);
        CNetwork.Call("Vote", this, RPCMode.Server, EVote.NONE, seat.Profile.GetGUID());
    }

    private void ChangeToBotFace(int frameIndex)
    {
        CWidget face = ChangeFrameFace(frameIndex, s_botPrefab);
    }

    private void ChangeToPlayerFace(int frameIndex)
    {
        // Frames are indexed by server position, so the server-ordered seat array gives the
        // profile that the face's cursor is created for.
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        CWidget face = ChangeFrameFace(frameIndex, s_playerPrefab, "continue", "backToLobby", "quit");
        CInterfaceCursorProvider.CreateCursor(face, seats[frameIndex].Profile);
    }

    private void ChangeToCancelFace(int frameIndex)
    {
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        CWidget face = ChangeFrameFace(frameIndex, s_cancelPrefab, "cancel");
        CInterfaceCursorProvider.CreateCursor(face, seats[frameIndex].Profile);
    }

    /// <summary>
    /// ChangeToCancelFaceDM and ChangeToVoteFaceDM toggle the same two tagged areas, always with
    /// exactly one of them active.
    /// </summary>
    private void ChangeToCancelFaceDM()
    {
        CWidget scoreboardAreaWidget = m_scoreboard.GetComponentInChildren<CWidget>();
        scoreboardAreaWidget.ExecuteOnTagged<CWidget>("CancelFace", delegate(CWidget w)
        {
            w.Activate();
        });
        scoreboardAreaWidget.ExecuteOnTagged<CWidget>("VotesFace", delegate(CWidget w)
        {
            w.Deactivate();
        });
    }

    private void ChangeToVoteFaceDM()
    {
        CWidget scoreboardAreaWidget = m_scoreboard.GetComponentInChildren<CWidget>();
        scoreboardAreaWidget.ExecuteOnTagged<CWidget>("VotesFace", delegate(CWidget w)
        {
            w.Activate();
        });
        scoreboardAreaWidget.ExecuteOnTagged<CWidget>("CancelFace", delegate(CWidget w)
        {
            w.Deactivate();
        });
    }

    private CWidget ChangeFrameFace(int frameIndex, string prefabPath, params string[] tags)
    {
        // Frame
        CWidget frame = m_scoreboard.GetComponentInChildren<CWidget>().FindTagged("seatFrame" + frameIndex);
        // The frame's old content is destroyed first, so swapping faces replaces widgets instead
        // of stacking them.
        frame.ClearChilds(destroyGameObject: true);

        // Prefab
        GameObject prefab = (GameObject)Resources.Load(prefabPath);
        CWidget scoreboardAreaWidget = LoadGUIPrefab(prefab).GetComponentInChildren<CWidget>();
        // Once the play-through has ended, the continue button is deactivated. Prefabs without a
        // continue button, such as the cancel face, pass the null check unchanged.
        if(CMatchController.GetInstance().PlayThruEnded())
        {
            CButton continueButton = scoreboardAreaWidget.FindTagged<CButton>("continue");
            if (continueButton)
            {
                continueButton.Deactivate();
            }
        }

        foreach (string tag in tags)
        {
            // Appends the frame index to each listed tag, so 'continue' in frame 2 becomes
            // 'continue2' and buttons in different frames carry distinct tags.
            scoreboardAreaWidget.FindTagged(tag).m_tag += frameIndex;
        }
        frame.AddChild(scoreboardAreaWidget);

        return scoreboardAreaWidget;
    }

    [CriticalRPC]
    protected void SetHeroReady(int serverPos, bool ready)
    {
        // The call is ignored when no scoreboard exists.
        if (m_scoreboard == null)
        {
            return;
        }

        // Update readed
        if (CNetwork.IsServer())
        {
            // Only the server's DM scoreboard updates the per-seat Ready and NotReady labels, and
            // exactly one label of the pair is active at a time.
            CWidget scoreboardAreaWidget = m_scoreboard.GetComponentInChildren<CWidget>();
            scoreboardAreaWidget.ExecuteOnTagged<CLabel>("seat" + serverPos + "Ready", delegate(CLabel obj) { obj.SetActivity(ready); });
            scoreboardAreaWidget.ExecuteOnTagged<CLabel>("seat" + serverPos + "NotReady", delegate(CLabel obj) { obj.SetActivity(!ready); });
        }
    }

    [CriticalRPC]
    protected void SetDMReady(bool ready)
    {
        if (m_scoreboard == null)
            return;

        // Toggles the DM's Ready and NotReady labels as a pair on the peers that receive it from
        // the DM buttons.
        CWidget scoreboardAreaWidget = m_scoreboard.GetComponentInChildren<CWidget>();
        scoreboardAreaWidget.ExecuteOnTagged<CLabel>("lblDmReady", delegate (CLabel obj) { obj.SetActivity(ready); });
        scoreboardAreaWidget.ExecuteOnTagged<CLabel>("lblDmNotReady", delegate (CLabel obj) { obj.SetActivity(!ready); });
    }

    [CriticalRPC]
    protected void Vote(EVote vote, string guid)
    {
        // CheckVoting runs only when this vote makes the number of stored votes equal the number
        // of voters.
        if(m_manager.Vote(vote, guid))
        CheckVoting();
    }

    [CriticalRPC]
    protected void RemoveVoter(string name)
    {
        // The result is checked here too because removing a voter can complete the vote. With 4
        // voters and 3 CONTINUE votes, removing the fourth leaves 3 of 3, and CheckVoting reloads
        // the level.
        m_manager.RemoveVoter(name);
        CheckVoting();
    }

    void CheckVoting()
    {
        // Result stays NONE until everyone has voted and then returns a single value, so at most
        // one of these two branches runs.
        if (m_manager.Result() == EVote.LOBBY)
        {
            CMatchController.GetInstance().ResetMatch(); //Disconnects the clients
            BackToLobby();
        }

        if (m_manager.Result() == EVote.CONTINUE)
        {
            CMatchController.GetInstance().ResetMatch();
            // The same level is reloaded after the reset, and the networked game state is entered
            // once it has loaded.
            string levelToLoad = CMatchController.GetInstance().GetCurrentLevel();

            var future = CGameController.GetInstance().LoadLevel(levelToLoad, true, true);
            future.OnCompletion = (AsyncResponseCallback)((CAsyncResponse resp) =>
            {
                CGameState.ChangeState<CNetworkedGameState>();
            });
        }
    }

    private void UpdateStatShowed(CWidget w, CBlockResult result, CBlockResult accResult, bool playersWon, string dmName, int dmGold)
    {
        // With no widget, nothing on the view is changed.
        if (w == null)
            return;

        w.ExecuteOnTagged<CLabel>("lblTotalTime", delegate (CLabel obj) { obj.TextCode = "<" + CUnityUtils.TimeToString((int)accResult.BlockTime); });

        if (playersWon)
        {
            w.ExecuteOnTagged<CLabel>("lblDiedAt", delegate (CLabel obj) { obj.TextCode = "heroesDiedAt"; });
            w.ExecuteOnTagged<CLabel>("lblDiedPlace", delegate (CLabel obj) { obj.TextCode = "garden"; });
        }
        else
        {
            w.ExecuteOnTagged<CLabel>("lblDiedAt", delegate (CLabel obj) { obj.TextCode = "heroesDefeated"; });
            w.ExecuteOnTagged<CLabel>("lblDiedPlace", delegate (CLabel obj) { obj.TextCode = "<The Minocow"; });
        }

        w.ExecuteOnTagged<CLabel>("lblDmTitle", delegate (CLabel obj) { obj.TextCode = "<LOLLIPOP HORROR"; });
        w.ExecuteOnTagged<CLabel>("lblDmName", delegate (CLabel obj) { obj.TextCode = "<" + dmName; });
        w.ExecuteOnTagged<CLabel>("lblDmGold", delegate (CLabel obj) { obj.TextCode = "<" + dmGold; });
        w.ExecuteOnTagged<CLabel>("lblGameEvilGained", delegate (CLabel obj) { obj.TextCode = "<" + accResult.Evil; });
        w.ExecuteOnTagged<CLabel>("lblCompletionEvilGained", delegate (CLabel obj) { obj.TextCode = "<" + accResult.EvilBonus; });
        w.ExecuteOnTagged<CLabel>("lblTotalEvilGained", delegate (CLabel obj) { obj.TextCode = "<" + accResult.TotalEvil; });

        // Divides Laughs by BlockTime converted from seconds to minutes. For example, 30 laughs
        // over 600 seconds gives 30 / 10 = 3, shown as '3.00'.
        w.ExecuteOnTagged<CLabel>("lblDmEvilLaughsPerMinute", delegate (CLabel obj) { float res = accResult.Laughs / (accResult.BlockTime / 60.0f); obj.TextCode = "<" + res.ToString("#####0.00"); });
        w.ExecuteOnTagged<CLabel>("lblDmPossessionDamage", delegate (CLabel obj) { obj.TextCode = "<" + accResult.PossessionDamage; });
        w.ExecuteOnTagged<CLabel>("lblDmSpellDamage", delegate (CLabel obj) { obj.TextCode = "<" + accResult.SpellDamage; });
        w.ExecuteOnTagged<CLabel>("lblDmMonsterDamage", delegate (CLabel obj) { obj.TextCode = "<" + accResult.MonsterDamage; });

        w.ExecuteOnTagged<CLabel>("lblMainHero", delegate (CLabel obj) { obj.TextCode = playersWon ? "YourNemesis" : "FavouriteVictim"; });

        // When the players won, the featured hero is the nemesis; otherwise it is the favourite
        // victim. The chosen index is used both for the server-ordered seats and for ProfileName.
        if (playersWon)
        {
            int nemesisIndex = FindNemesis(accResult);
            ECharacterClass nemesisClass = CGameController.GetInstance().GetServerOrderedGameSeats()[nemesisIndex].BuildDefinition.CharacterClass;
            w.ExecuteOnTagged<CLabel>("lblHeroProfileName", delegate (CLabel obj) { obj.TextCode = "<" + accResult.ProfileName[nemesisIndex]; });
            // The hero icon is loaded from Resources by the character class name followed by
            // '_Icon_Alpha'.
            w.ExecuteOnTagged<CImageFrame>("imgHeroImage", delegate (CImageFrame obj) { obj.image = (Texture2D)Resources.Load(nemesisClass + "_Icon_Alpha"); });
        }
        else
        {
            int favouriteVictimIndex = FindFavouriteVictim(accResult);
            ECharacterClass victimClass = CGameController.GetInstance().GetServerOrderedGameSeats()[favouriteVictimIndex].BuildDefinition.CharacterClass;
            w.ExecuteOnTagged<CLabel>("lblHeroProfileName", delegate (CLabel obj) { obj.TextCode = "<" + accResult.ProfileName[favouriteVictimIndex]; });
            w.ExecuteOnTagged<CImageFrame>("imgHeroImage", delegate (CImageFrame obj) { obj.image = (Texture2D)Resources.Load(victimClass + "_Icon_Alpha"); });
        }

        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        for (int i = 0; i < seats.Length; i++)
        {
            // Bots are named 'Bot' plus their index and start as ready. Human seats start as not
            // ready until SetHeroReady changes them.
            string name = seats[i].IsBot ? "Bot " + i : seats[i].Profile.ProfileName();
            bool ready = seats[i].IsBot ? true : false;
            w.ExecuteOnTagged<CLabel>("seat" + i + "Name", delegate (CLabel obj) { obj.TextCode = "<" + name; });
            w.ExecuteOnTagged<CLabel>("seat" + seats[i].ServerPos + "Ready", delegate (CLabel obj) { obj.SetActivity(ready); });
            w.ExecuteOnTagged<CLabel>("seat" + seats[i].ServerPos + "NotReady", delegate (CLabel obj) { obj.SetActivity(!ready); });
        }
    }

    private int FindNemesis(CBlockResult p_result)
    {
        int kills = 0;
        int winner = 0;
        // Scans only the first three SpecialKills entries. The strict comparison keeps the earlier
        // seat on ties and gives 0 when nobody has a kill. For example, [2,5,5] gives 1.
        for (int i = 0; i < 3; ++i)
        {
            int actualSeatKills = p_result.SpecialKills[i];
            if (actualSeatKills > kills)
            {
                winner = i;
                kills = actualSeatKills;
            }
        }

        return winner;
    }

    private int FindFavouriteVictim(CBlockResult p_result)
    {
        int score = 0;
        int winner = 0;

        for (int i = 0; i < 3; ++i)
        {
            // Deaths weigh twice as much as downs. DownedCount [3,1,0] and Deaths [0,2,1] give
            // scores 3, 5 and 2, so seat 1 is chosen. Ties keep the earlier seat, and all zeros
            // give 0.
            int actualScore = p_result.DownedCount[i] + 2 * p_result.Deaths[i];
            if (actualScore > score)
            {
                winner = i;
                score = actualScore;
            }
        }

        return winner;
    }

    [CriticalRPC]
    public void SyncBlockResult(string blockResult, string accBlockResult, string dmName, bool playersWon)
    {
        // The server calls this on the other peers from OnEnterState. They load the shared
        // Scoreboard prefab and switch it to its DM area, hiding the heroes area.
        GameObject prefab = (GameObject)Resources.Load(s_scoreboardGUIPrefabPath);
        m_scoreboard = LoadGUIPrefab(prefab);

        CWidget scoreboardAreaWidget = m_scoreboard.GetComponentInChildren<CWidget>();
        scoreboardAreaWidget.ExecuteOnTagged<CWidget>("HeroesSpecificArea", delegate (CWidget w)
        {
            w.Deactivate();
        });

        scoreboardAreaWidget.ExecuteOnTagged<CWidget>("DMSpecificArea", delegate (CWidget w)
        {
            w.Activate();
        });

        CBlockResult result = JsonConvert.DeserializeObject<CBlockResult>(blockResult);
        CBlockResult accResult = JsonConvert.DeserializeObject<CBlockResult>(accBlockResult);

        // Gold is shown as 0 here because the RPC does not carry it.
        UpdateStatShowed(m_scoreboard.GetComponentInChildren<CWidget>(), result, accResult, playersWon, dmName, 0);
        m_scoreboard.GetComponent<CHeroesScoreboardController>().SetModel(result, accResult);
        // Vote frames are built only here, so only the peers that receive this RPC get per-seat
        // vote buttons.
        CreateVoteInterface();

        // Remote chat window on dm scoreboard for clients - on server it is handled in locally -
        CWidget chatWidget = scoreboardAreaWidget.FindTagged("chatRelative");
        if (chatWidget != null)
            CChatController.GetInstance().OpenChatWindow(chatWidget);
    }
}

/// <summary>
/// Keeps at most one vote per profile GUID and compares the number of stored votes with an expected
/// voter count that shrinks as voters leave.
/// </summary>
public class CVoteManager
{
    private int m_voters;
    private Dictionary<string, EVote> m_votes = new Dictionary<string, EVote>();
    /// <summary>
    /// Holds the GUIDs already removed, so removing the same voter twice lowers the count only
    /// once.
    /// </summary>
    private HashSet<string> m_removedVoters = new HashSet<string>();

    public CVoteManager(int voters)
    {
        m_voters = voters;
    }

    public void RemoveVoter(string voterGUID)
    {
        // HashSet.Add returns false for a GUID that is already present, which makes a repeated
        // removal do nothing.
        if (!m_removedVoters.Add(voterGUID))
            return;
        m_votes.Remove(voterGUID);
        m_voters--;
    }

    public EVote ReadVote(string profileGUID)
    {
        EVote vote = EVote.NONE;
        m_votes.TryGetValue(profileGUID, out vote);
        return vote;
    }

    public bool Vote(EVote vote, string profileGUID)
    {
        if (vote == EVote.NONE)
        {
            // NONE withdraws a vote instead of storing it, so NONE never counts toward completion.
            m_votes.Remove(profileGUID);
        }
        else
        {
            // A repeated vote from the same GUID overwrites the earlier entry instead of adding
            // another one.
            m_votes[profileGUID] = vote;    
        }

        // Returns true when the stored votes match the voter count, for example 3 entries against
        // 3 voters.
        return m_votes.Count == m_voters;
    }

    public EVote Result()
    {
        if (m_votes.Count < m_voters)
        {
            return EVote.NONE;
        }

        foreach (KeyValuePair<string, EVote> vote in m_votes)
        {
            // Any single LOBBY vote decides the result, so CONTINUE, LOBBY, CONTINUE gives LOBBY.
            // CONTINUE is returned only when nobody voted LOBBY.
            if (vote.Value == EVote.LOBBY)
            {
                return EVote.LOBBY;
            }
        }

        return EVote.CONTINUE;
    }
}
