/*
 * Shows the end-of-block scoreboard and runs the vote on what happens next. On entry the server
 * broadcasts buffered RPCs in a fixed order: first the block results, which make every peer build
 * the scoreboard GUI, then each seat's profile data, then each seat's build. Each seat frame swaps
 * between player, cancel, bot and remote faces as buttons are pressed. Votes go to the server,
 * where SendVote tallies them and, once every human seat has voted, loads the lobby, reloads the
 * current level or quits the match. Backend event handlers registered on entry and removed on exit
 * handle quits and seat deactivations.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public class CScoreboardState : CBaseGameState
{
    /// <summary>
    /// Created once by SyncBlockResult and destroyed in OnExitState; it stays null until the block
    /// result arrives, so the RPC handlers check it first.
    /// </summary>
    GameObject m_scoreboard;

    static string s_scoreboardGUIPrefabPath = "Scoreboard";
    static string s_defeatGUIPrefabPath = "HeroesDefeatScreen";
    static string s_defeatInfinitePrefab = "InfiniteLastScoreboardScreen";

    static string s_botPrefab = "Bot_scoreboard";
    static string s_playerPrefab = "ContinueOrLobby_scoreboard";
    static string s_remotePlayerPrefab = "RemotePlayer_scoreboard";
    static string s_cancelPrefab = "Cancel_scoreboard";

    /// <summary>
    /// World positions of the victory models, indexed by seat position; for example, seat 0 stands
    /// at x = 3.5 and seat 2 at x = -3.5.
    /// </summary>
    private Vector3[] m_pos = {new Vector3(3.5f,0,0), new Vector3(0,0,0), new Vector3(-3.5f,0,0)};
    /// <summary>
    /// One vote per seat server position; it is reset to NONE on every entry and written only
    /// through SendVote.
    /// </summary>
    private EVote[] m_votes = new EVote[3];



    public override void OnEnterState(CBaseGameState p_oldState)
    {
        for(int i = 0; i < m_votes.Length; ++i)
        {
            m_votes[i] = EVote.NONE;
        }
        // With no local seat the game is reset and nothing else runs, so no event handlers are
        // registered for this visit.
        if (!CGameController.GetInstance().HasSomeoneLocalSeat())
        {
            CGameController.GetInstance().ResetGame(true);
            return;
        }
        CMouseCursor.GetInstance().ShowCursor(true);

        if (CNetwork.IsServer())
        {
            bool heroesWon = CMatchController.GetInstance().PlayersWon;
            // AllBuffered replays these calls, in order, to peers that connect later; this call
            // must come first because SyncBlockResult creates the GUI that the profile and build
            // RPCs fill in.
            CNetwork.Call("SyncBlockResult", this, RPCMode.AllBuffered, JsonConvert.SerializeObject(CMatchController.GetInstance().GetLastBlockResult()), JsonConvert.SerializeObject(CMatchController.GetInstance().GetAccumulatedBlockResult()), heroesWon);
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
            
            for (int i = 0; i < seats.Length; i++)
			{
				IProfile p = seats[i].Profile;
				if (p != null)
				{
					CNetwork.Call("SeatSeatProfileData", this, RPCMode.AllBuffered, i, p.ProfileName(), p.Gold, p.Stars, p.IsBot);
				}
				else
				{
					//means this seat never had a profile assigned
					//we are sending info of a bot seat.
					CNetwork.Call("SeatSeatProfileData", this, RPCMode.AllBuffered, i, "Bot", (int)0, (int)0, true);
				}
			}
			
			// Builds are sent only after every seat's profile data.
			for (int i = 0; i < seats.Length; i++)
			{
				CCharacterBuildDefinition build = seats[i].BuildDefinition;
                string sbuild = JsonConvert.SerializeObject(build);
				CNetwork.Call("InstantiateBuild", this, RPCMode.AllBuffered, i, sbuild, heroesWon);
			}
        }

        // Each registration here is mirrored by an Unregister in OnExitState; two different events
        // both rebuild the vote interface.
        BackEndEvents.MatchQuitedOnServer.Register(OnMatchQuit);
        BackEndEvents.LastGameSeatTryReset.Register(LastSeatDeactivated);
        BackEndEvents.PosLocalPlayerDeactivated.Register(OnPlayerDeactivate);
        BackEndEvents.SuccessfulRegistrationWithServer.Register(SuccessfulRegistrationWithServer);
        BackEndEvents.LocalPlayerActivated.Register(SuccessfulRegistrationWithServer);
        BackEndEvents.PosRemotePlayerDeactivated.Register(OnPlayerDeactivate);
	}

	public override void OnExitState(CBaseGameState p_nextState)
	{
        BackEndEvents.MatchQuitedOnServer.Unregister(OnMatchQuit);
        BackEndEvents.LastGameSeatTryReset.Unregister(LastSeatDeactivated);
        BackEndEvents.PosLocalPlayerDeactivated.Unregister(OnPlayerDeactivate);
        BackEndEvents.SuccessfulRegistrationWithServer.Unregister(SuccessfulRegistrationWithServer);
        BackEndEvents.LocalPlayerActivated.Unregister(SuccessfulRegistrationWithServer);
        BackEndEvents.PosRemotePlayerDeactivated.Unregister(OnPlayerDeactivate);
        
        // Drop-in is unblocked here even though this state never blocks it itself.
        CInputController.GetInstance().BlockDropIn(false);
        GameObject.Destroy(m_scoreboard);
	}
	
	public void SuccessfulRegistrationWithServer(CGameSeat seat)
	{
		// Rebuilds every frame from the current seat states, so a local seat showing the cancel
		// face goes back to the player face.
		CreateVoteInterface();
	}
	
    void OnPlayerDeactivate(CGameSeat seat, EDeactivationReason reason)
    {
        // On a game restart the whole match is leaving, so no vote is cleared and no frame is
        // swapped.
        if(reason != EDeactivationReason.GAME_RESTARTED)
        {
            // The departing seat's vote is withdrawn on the server and its frame becomes a bot
            // frame.
            CNetwork.Call("SendVote", this, RPCMode.Server, EVote.NONE, seat.ServerPos);
            ChangeToBotFace(seat.ServerPos);
        }
    }


    void OnMatchQuit()
    {
        StartCoroutine(QuitToMainMenuAfterDelay());
    }

    IEnumerator QuitToMainMenuAfterDelay()
    {
        // The disconnect and level load run after a short delay rather than inside the event
        // callback.
        yield return new WaitForSeconds(0.1f);

        if (CNetwork.IsConnected())
        {
            CNetworkController.GetInstance().Disconnect();
        }
        // The state changes only when the main menu level has finished loading.
        IFuture f = CGameController.GetInstance().LoadLevel("MainMenu", true, true);
        f.OnCompletion = delegate(CAsyncResponse r)
        {
            CGameState.ChangeState<CMainMenuState>();
        };
    }


    /// <summary>
    /// The checks run in order: a local seat gets the player face first, any bot seat gets the bot
    /// face whatever its state, and a seat that matches none of these keeps its current frame.
    /// </summary>
    private void CreateVoteInterface()
    {
        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
        for(int i = 0; i < seats.Length; ++i)
        {
            if (seats[i].State == ESeatState.LOCAL_ALLOCATED)
                ChangeToPlayerFace(seats[i].ServerPos);
            else if (seats[i].IsBot)
                ChangeFrameFace(seats[i].ServerPos, s_botPrefab);
            else if (seats[i].State == ESeatState.REMOTE_CLIENT_REPRESENTATION ||
                    seats[i].State == ESeatState.ALLOCATED_FOR_CLIENT)
            {
                ChangeFrameFace(seats[i].ServerPos, s_remotePlayerPrefab);
            }
        }
    }

    [CriticalRPC]
    protected void SeatSeatProfileData(int pos, string name, int gold, int stars, bool isBot)
    {
        // Profile data that arrives before the GUI exists is dropped.
        if (m_scoreboard != null)
        {
            CWidget w = m_scoreboard.GetComponentInChildren<CWidget>();
            // Widget tags carry the seat position as a suffix, so seat 1 fills "pti1",
            // "profileName1" and so on.
            w.ExecuteOnTagged<CProfileTicketInstantiator>("pti" + pos, delegate(CProfileTicketInstantiator pti)
		                                                             {
						                                                        pti.SetProfile(new CFakeProfile(name, null, gold, stars, isBot));
			                                                         });

            w.ExecuteOnTagged<CLabel>("profileName" + pos, delegate(CLabel t) { t.TextCode = "<" + name; });
			// The gold row shows only for nonzero gold, so the placeholder data sent for a seat
			// without a profile hides it.
			w.ExecuteOnTagged<CWidget>("rfGold" + pos, delegate(CWidget t) { t.SetActivity(gold != 0); });
			w.ExecuteOnTagged<CLabel>("lblProfileGold" + pos, delegate(CLabel t) { t.TextCode = "<" + gold; });
        }
    }

    [CriticalRPC]
    protected void InstantiateBuild(int pos, string sbuild, bool heroesWon)
    {
        CCharacterBuildDefinition build = JsonConvert.DeserializeObject<CCharacterBuildDefinition>(sbuild);
        // After a defeat the build is shown in the GUI's model viewer for that seat; after a win a
        // cinematic model is spawned in the world at m_pos[pos] instead, so pos must be 0 to 2.
        if (!heroesWon)
        {
            if (m_scoreboard != null)
            {
                CWidget w = m_scoreboard.GetComponentInChildren<CWidget>();
                w.ExecuteOnTagged<CModelViewer>("mdvHeroViewer" + pos, delegate(CModelViewer mdv)
                {
                    mdv.SetBuild(build);
                });
            }
        }	
	else
        {
			GameObject result = build.BuildCinematic(m_pos[pos], Quaternion.identity);
            result.GetComponent<CBaseAnimationEngine2>().Play("lobbyIdle");
        }
    }


    void BackToLobby()
    {
        // Loads the main menu level but then enters the networked lobby state rather than the main
        // menu state.
        string level = "MainMenu";

        IFuture f = CGameController.GetInstance().LoadLevel(level, true, true);
        f.OnCompletion = delegate(CAsyncResponse resp)
        {
            CGameState.ChangeState<CNetworkedLobbyState>();
        };
    }

    /// <summary>
    /// The server ends the match before disconnecting, and every peer then returns to the main
    /// menu.
    /// </summary>
    void LastSeatDeactivated(CGameSeat s, EDeactivationReason reason)
    {
        if (CNetwork.IsServer())
        {
            CMatchController.GetInstance().QuitMatch();
        }
        if (CNetwork.IsConnected())
        {
            CNetworkController.GetInstance().Disconnect();
        }

        IFuture f = CGameController.GetInstance().LoadLevel("MainMenu", true, true);
        f.OnCompletion = delegate(CAsyncResponse resp)
        {
            CGameState.ChangeState<CMainMenuState>();
        };
    }
    
    
    
    
    
    
    #region WidgetBehaviors
    
    
    #region Widget:ContinueOrLobby_scoreboard
    
    /// <summary>
    /// The index comes from the tag suffix that ChangeFrameFace appends to the button, which is the
    /// seat's server position.
    /// </summary>
    protected void CButtonEvent_continue(CButtonEvent ev, int index)
    {
        CNetwork.Call("SendVote", this, RPCMode.Server, EVote.CONTINUE, index);
        ChangeToCancelFace(index);
        ev.Skip();
    }

    protected void CButtonEvent_backToLobby(CButtonEvent ev, int index)
    {
        ChangeToCancelFace(index);
        ev.Skip();
        CNetwork.Call("SendVote", this, RPCMode.Server, EVote.LOBBY, index);
    }
    
    #endregion
    
    
    #region Widget:Cancel_scoreboard
    
    /// <summary>
    /// Withdraws the vote by sending NONE and restores the player face, undoing continue or
    /// backToLobby.
    /// </summary>
    protected void CButtonEvent_cancel(CButtonEvent ev, int index)
    {
        ChangeToPlayerFace(index);
        CNetwork.Call("SendVote", this, RPCMode.Server, EVote.NONE, index);
        ev.Skip();
    }
    
    #endregion
    
    
    #region Widget:Bot_scoreboard
    
    /// <summary>
    /// The seat is deactivated with PLAYER_CHOICE, not GAME_RESTARTED.
    /// </summary>
    protected void CButtonEvent_quit(CButtonEvent ev, int index)
    {
        ChangeToBotFace(index);
        Debug.Log("Player on " + index + " position quited on scoreboard");
        CGameSeat seat = CGameController.GetInstance().GetSeatOnServerPos(index);

        CGameController.GetInstance().DeactivateSeat(seat, EDeactivationReason.PLAYER_CHOICE);
        ev.Skip();
    }
    
    #endregion
    #endregion


    #region FaceChanger
    
    private void ChangeToBotFace(int frameIndex)
    {
        ChangeFrameFace(frameIndex, s_botPrefab);
    }

    private void ChangeToPlayerFace(int frameIndex)
    {
        // Server-ordered seats let frameIndex, a server position, index straight into the array;
        // the cursor is created only when the frame was found.
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        CWidget player = ChangeFrameFace(frameIndex, s_playerPrefab, "continue", "backToLobby", "quit");
        if (player)
            CInterfaceCursorProvider.CreateCursor(player, seats[frameIndex].Profile);
    }

    private void ChangeToCancelFace(int frameIndex)
    {
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        CWidget cancel = ChangeFrameFace(frameIndex, s_cancelPrefab, "cancel");
        if (cancel)
            CInterfaceCursorProvider.CreateCursor(cancel, seats[frameIndex].Profile);
    }

    /// <summary>
    /// Replaces the contents of frame "seatFrame" + frameIndex with a new instance of the prefab
    /// and returns it, or returns null when no such frame exists. m_scoreboard must already exist.
    /// </summary>
    private CWidget ChangeFrameFace(int frameIndex, string prefabPath, params string[] tags)
    {
        CWidget w = m_scoreboard.GetComponentInChildren<CWidget>().FindTagged("seatFrame" + frameIndex);
        
        if (w == null)
        {
            return null;
        }

        w.ClearChilds(true);

        GameObject prefabRef = (GameObject)Resources.Load(prefabPath);
        
        CWidget newFace = LoadGUIPrefab(prefabRef).GetComponentInChildren<CWidget>();


        // Once the play-through has ended, continue is disabled; SendVote would quit the match
        // rather than load another level.
        if (CMatchController.GetInstance().PlayThruEnded())
        {
            // The tag is looked up before the suffixes are appended, while it is still plain
            // "continue".
            CButton b = newFace.FindTagged<CButton>("continue");
            if (b)
            {
                b.Deactivate();
            }
        }
        
        // Each tag and hotkey button gets the frame index appended once, e.g. "continue" becomes
        // "continue1", which is how button handlers receive the seat index.
        newFace.ExecuteOn<CHotKeyButtonInstanceController>(delegate(CHotKeyButtonInstanceController hot)
        {
            hot.m_buttontag += frameIndex;
        });

        foreach (string tag in tags)
        {
            newFace.ExecuteOnTagged<CWidget>(tag, delegate(CWidget wdg) { wdg.m_tag += frameIndex; });
        }

        w.AddChild(newFace);
        
        return newFace;
    }

    #endregion
    
    
    #region Messages for voting system
    
    /// <summary>
    /// The first value is the last block's time and the second is the accumulated time.
    /// </summary>
    void UpdateTimeShowed(int partialTimeValue, int totalTimeValue)
    {
        if (m_scoreboard != null)
        {
            CWidget w = m_scoreboard.GetComponentInChildren<CWidget>();
            w.ExecuteOnTagged<CLabel>("partialTime", delegate(CLabel label) { label.TextCode = "<" + CUnityUtils.TimeToString(partialTimeValue); });
            w.ExecuteOnTagged<CLabel>("totalTime", delegate(CLabel label) { label.TextCode = "<" + CUnityUtils.TimeToString(totalTimeValue); });
        }
    }

    [CriticalRPC]
    protected void SendVote(EVote vote, int seat)
    {
        // Out-of-range seat indices are ignored, which keeps m_votes within its three slots.
        if (seat < 0 || seat >= m_votes.Length)
        {
            return;
        }
        m_votes[seat] = vote;
        
        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
        
        int humanCount = 0;
        bool lobbyWasSelected = false;
        int votersCount = 0;
        
        foreach (CGameSeat cgs in seats)
        {
            bool human = false;
            // Only client-allocated and local seats count as human; bots and remote
            // representations neither vote nor count. For example, with two humans, a single
            // CONTINUE vote gives 1 < 2 and nothing happens; a second vote gives 2 >= 2 and the
            // result is applied.
            if (cgs.State == ESeatState.ALLOCATED_FOR_CLIENT || 
                cgs.State == ESeatState.LOCAL_ALLOCATED)
            {
                human = true;
                ++humanCount;
                if (m_votes[cgs.ServerPos] == EVote.LOBBY)
                    lobbyWasSelected = true;
                if (m_votes[cgs.ServerPos] != EVote.NONE)
                    ++votersCount;
            }
        }

        // A single LOBBY vote outweighs any number of CONTINUE votes. With no human seats,
        // humanCount is 0 and any vote triggers the result at once.
        if (votersCount >= humanCount)
        {
            if(lobbyWasSelected)
            {
                // When the play-through is over, the match is reset before returning to the lobby.
                if (CMatchController.GetInstance().PlayThruEnded())
                {
                    CMatchController.GetInstance().ResetMatch();
                }
                BackToLobby();
            }
            else
            {
                if (CMatchController.GetInstance().PlayThruEnded())
                {
                    CMatchController.GetInstance().QuitMatch();
                }
                else 
                {
                    // Continuing reloads the current level and re-enters the networked game state
                    // once loading completes.
                    string level = CMatchController.GetInstance().GetCurrentLevel();

                    IFuture f = CGameController.GetInstance().LoadLevel(level, true, true);
                    f.OnCompletion = delegate(CAsyncResponse resp)
                    {
                        CGameState.ChangeState<CNetworkedGameState>();
                    };
                }
            }
        }
    }

    [CriticalRPC]
    public void SyncBlockResult(string blockResult, string accBlockResult, bool heroesWon)
    {
        CBlockResult lastResult = JsonConvert.DeserializeObject<CBlockResult>(blockResult);
        CBlockResult accResult = JsonConvert.DeserializeObject<CBlockResult>(accBlockResult);


        
        // A win uses the scoreboard prefab; a defeat uses the infinite-dungeon screen when the
        // last block was in that play-through, and the regular defeat screen otherwise.
        string defeatStringPath = (lastResult.PlayThru == EPlayThru.INFINITE_DUNGEON) ? s_defeatInfinitePrefab : s_defeatGUIPrefabPath;
        string strPath = (heroesWon) ? s_scoreboardGUIPrefabPath : defeatStringPath;
        
        GameObject scoreboardPrefab = (GameObject)Resources.Load(strPath);
        // Only the first call creates the GUI; a repeated call reuses it even if the chosen prefab
        // would differ.
        if (m_scoreboard == null)
            m_scoreboard = LoadGUIPrefab(scoreboardPrefab);
        
        CWidget w = m_scoreboard.GetComponentInChildren<CWidget>();

        w.ExecuteOnTagged<CWidget>("DMSpecificArea", delegate(CWidget widg) { widg.Deactivate(); });
        w.ExecuteOnTagged<CWidget>("HeroesSpecificArea", delegate(CWidget widg) { widg.Activate(); });

        // The block times are cast to int, which drops any fractional part.
        UpdateTimeShowed((int)lastResult.BlockTime, (int)accResult.BlockTime);
        
        CHeroesScoreboardController controller = m_scoreboard.GetComponent<CHeroesScoreboardController>();
        if (controller != null)
        {
            controller.SetModel(lastResult, accResult);
        }
        
        w.ExecuteOnTagged<CLabel>("lblMonstersKills", delegate(CLabel t) { t.TextCode = "<" + accResult.TotalEnemyKills; });
        w.ExecuteOnTagged<CLabel>("lblEliteKills", delegate(CLabel t) { t.TextCode = "<" + accResult.TotalEliteKills; });
        w.ExecuteOnTagged<CLabel>("lblSheepSacrifieces", delegate(CLabel t) { t.TextCode = "<" + accResult.TotalSheepKills; });
        // "N1" gives one decimal place with group separators; for example, 1234.56 becomes
        // "1,234.6" under a culture that uses commas for grouping.
        w.ExecuteOnTagged<CLabel>("lblSurvivalDistance", delegate(CLabel t) { t.TextCode = "<" + accResult.TravelledDistance.ToString("N1") + ">INFINITE_DISTANCE_UNIT"; });

        CWidget chatRelative = m_scoreboard.GetComponentInChildren<CWidget>().FindTagged("chatRelative");
        if (chatRelative != null)
        {
            CChatController.GetInstance().OpenChatWindow(chatRelative);
        }

        // The vote interface needs the frames inside the GUI created above.
        CreateVoteInterface();
    }
    #endregion
}
