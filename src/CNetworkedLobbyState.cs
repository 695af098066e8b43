/*
 * Runs the networked lobby as a game state. On entry it waits for the back-end handshake, then
 * builds the lobby UI, sets up the hero manager, opens chat, asks peers for their state and
 * subscribes to back-end events. Level, difficulty and challenge count flow from the match
 * controller into server-only buffered RPCs, whose handlers update label components in the lobby
 * UI on every peer. On the server, the CheckReady coroutine polls the seats until every human seat
 * is ready and then moves into the networked game. OnExitState undoes each subscription, stops the
 * coroutine and destroys the UI, and clearing m_init also ends the polling loop.
 */
using System.Collections;
using UnityEngine;

public class CNetworkedLobbyState : CBaseGameState
{
    static string s_lobbyPrefabPath = "Lobby";
    /// <summary>
    /// Loads and instantiates the lobby prefab on first access and caches it. Once the object is
    /// destroyed, Unity's overloaded null comparison makes the field compare as null again, so the
    /// next access builds a fresh copy.
    /// </summary>
    public GameObject LobbyGO
    {
        get
        {
            if (m_lobbyGO == null)
            {
                GameObject lobbyPrefab = (GameObject)Resources.Load(s_lobbyPrefabPath);
                m_lobbyGO = LoadGUIPrefab(lobbyPrefab);
            }
            return m_lobbyGO;
        }
    }

    GameObject m_lobbyGO = null;

    bool m_init = false;
    ILobbyHeroesManager m_heroesManager = null;

    public CNetworkedLobbyState() :
        base()
    {
    }

    public override void OnEnterState(CBaseGameState p_oldState)
    {
        // If the handshake is already done, Init runs now. Otherwise it runs when
        // HandShakeFinished fires, and OnExitState unregisters it so a late handshake cannot
        // initialise a state that has already been left.
        if (CGameController.GetInstance().HandShakeFinished())
        {
            Init();
        }
        else
        {
            BackEndEvents.HandShakeFinished.Register(Init);
        }
    }

    private void Init()
    {
        // m_init must be true before the coroutine starts, because CheckReady loops only while it
        // is set.
        m_init = true;
        CMouseCursor.GetInstance().ShowCursor(true);

        var seats = CGameController.GetInstance().GetAllGameSeats();
        foreach (var s in seats)
        {
            // Own seats start not ready on each entry, so players must confirm again before the
            // server can start.
            if (s.IsMine())
            {
                s.Ready = false;
            }
        }

        StartCoroutine("CheckReady");

        if (!CNetwork.IsServer())
        {
            LobbyGO.GetComponentInChildren<CWidget>().ExecuteOnTagged<CWidget>("btnMatchSettings",
                (obj) =>
                {
                    obj.Deactivate();
                });
        }

        m_heroesManager = CLobbyHeroesManagerFactory.CreatePlayersLobbyHM(LobbyGO.GetComponentInChildren<CWidget>());
        // The model is sent as JSON to every peer, including this one. The ChangeModel RPC below
        // hands it back to the hero manager, so local and remote views go through the same path.
        m_heroesManager.OnChangeBuild = (model, pos) =>
            {
                string sModel = Newtonsoft.Json.JsonConvert.SerializeObject(model);
                CNetwork.Call("ChangeModel", this, RPCMode.All, pos, sModel);
            };
        m_heroesManager.SeatQuited = OnQuited;
        m_heroesManager.Init();

        CWidget relative = LobbyGO.GetComponentInChildren<CWidget>().FindTagged("chatRelative");
        if (relative != null)
        {
            CChatController.GetInstance().OpenChatWindow(relative);
        }

        // Each other peer answers in RequestInitialState by sending its own hero frames.
        CNetwork.Call("RequestInitialState", this, RPCMode.Others);

        BackEndEvents.LastGameSeatTryReset.Register(LastSeatDeactivated);
        BackEndEvents.PosRemotePlayerDeactivated.Register(PosRemotePlayerDeactivated);

        BackEndEvents.MatchPlayThruChanged.Register(OnLevelChanged);
        BackEndEvents.MatchDifficultyChanged.Register(OnDifficultyChanged);
        BackEndEvents.MatchChallengesChanged.Register(OnChallengesChanged); 

        // Calling the handlers once with the current values pushes the existing settings out now
        // instead of waiting for the next change. On clients these calls do nothing.
        OnLevelChanged(CMatchController.GetInstance().PlayThru);
        OnDifficultyChanged(CMatchController.GetInstance().DifficultyObject);
        OnChallengesChanged(CMatchController.GetInstance().Challenges);

        if (CMatchController.GetInstance().IsInMatch())
        {
            CNetwork.Call("RPCDifficultyChanged", this, RPCMode.AllBuffered, CMatchController.GetInstance().DifficultyObject.ToString());
        }
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        m_init = false;

        BackEndEvents.HandShakeFinished.Unregister(Init);
        StopCoroutine("CheckReady");

        if (m_heroesManager != null) m_heroesManager.Finish();

        if (LobbyGO != null)
        {
            GameObject.Destroy(LobbyGO);
        }

        CChatController.GetInstance().CloseChatWindow();

        BackEndEvents.LastGameSeatTryReset.Unregister(LastSeatDeactivated);
        BackEndEvents.PosRemotePlayerDeactivated.Unregister(PosRemotePlayerDeactivated);

        BackEndEvents.MatchPlayThruChanged.Unregister(OnLevelChanged);
        BackEndEvents.MatchDifficultyChanged.Unregister(OnDifficultyChanged);
        BackEndEvents.MatchChallengesChanged.Unregister(OnChallengesChanged);
    }

    void PosRemotePlayerDeactivated(CGameSeat s, EDeactivationReason reason)
    {
        m_heroesManager.Refresh();
    }

    void LastSeatDeactivated(CGameSeat s, EDeactivationReason reason)
    {
        // When connected, the server quits the match before disconnecting and a client just
        // disconnects. When offline, the match is quit and the game returns to the main menu.
        if (CNetwork.IsConnected())
        {
            if (CNetwork.IsServer())
            {
                CMatchController.GetInstance().QuitMatch();
            }

            CNetworkController.GetInstance().Disconnect();
        }
        else
        {
            CMatchController.GetInstance().QuitMatch();
            CGameState.ChangeState<CMainMenuState>();
        }
    }

    void OnQuited(ILobbyHeroEntry entry)
    {
        // Only seat-backed entries are deactivated. Other entry kinds are ignored.
        if (entry is CGameSeatHeroEntryAdapter)
        {
            var seat = (entry as CGameSeatHeroEntryAdapter).GetGameSeat();

            Debug.Log("uhul, desativei");
            CGameController.GetInstance().DeactivateSeat(seat, EDeactivationReason.PLAYER_CHOICE);
        }
    }

    public void OpenMatchSettings()
    {
        if (CNetwork.IsServer())
        {
            CMatchSettingController.GetInstance().Open(null, false);
        }
    }

    protected void CButtonEvent_btnMatchSettings(CButtonEvent ev)
    {
        OpenMatchSettings();
    }

    void OnDifficultyChanged(IDifficultData dif)
    {
        if (CNetwork.IsServer())
        {
            CNetwork.Call("RPCDifficultyChanged", this, RPCMode.AllBuffered, dif.ToString());
        }
    }

    [CriticalRPC]
    void RPCDifficultyChanged(string dif)
    {
        // A call that arrives after the state was left is logged but still applied to the lobby
        // UI.
        if (CGameState.ActualState != this)
        {
            Debug.LogError("RPC ATRASADO: RPCDifficultyChanged. Precisamos limpar os RPCs dos estados 'OnExit'!");
        }

        CLabelComponentDifficultySetter ldc = LobbyGO.GetComponentInChildren<CLabelComponentDifficultySetter>();

        if (ldc != null)
        {
            ldc.SetDifficulty(dif);
        }
    }

    void OnLevelChanged(EPlayThru pt)
    {
        if (CNetwork.IsServer())
        {
            CNetwork.Call("RPCLevelChanged", this, RPCMode.AllBuffered, pt);
        }
    }

    [CriticalRPC]
    void RPCLevelChanged(EPlayThru pt)
    {
        if (CGameState.ActualState != this)
        {
            Debug.LogError("RPC ATRASADO: RPCLevelChanged. Precisamos limpar os RPCs dos estados 'OnExit'!");
        }

        CLabelComponentLevelSetter ldc = LobbyGO.GetComponentInChildren<CLabelComponentLevelSetter>();

        if (ldc != null)
        {
            ldc.SetPlayThru(pt);
        }
    }

    void OnChallengesChanged(int count)
    {
        if (CNetwork.IsServer())
        {
            CNetwork.Call("RPCChallengesChanged", this, RPCMode.AllBuffered, count);
        }
    }

    [CriticalRPC]
    void RPCChallengesChanged(int count)
    {
        if (CGameState.ActualState != this)
        {
            Debug.LogError("RPC ATRASADO: RPCChallengesChanged. Precisamos limpar os RPCs dos estados 'OnExit'!");
        }

        CHOComponentChallengesSetter ldc = LobbyGO.GetComponentInChildren<CHOComponentChallengesSetter>();

        if (ldc != null)
        {
            ldc.SetChallengeCount(count);
        }
    }

    [CriticalRPC]
    protected void RequestInitialState()
    {
        m_heroesManager.SendMyFrames();
    }

    [CriticalRPC]
    protected void ChangeModel(int pos, string model)
    {
        m_heroesManager.ChangeModel(pos, model);
    }

    private IEnumerator CheckReady()
    {
        // On a client the condition fails at once and the coroutine ends. On the server the loop
        // repeats every 0.1 seconds until m_init is cleared or the match starts.
        while (m_init && CNetwork.IsServer())
        {
            int players = 0;
            int playersReady = 0;

            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
            foreach (var s in seats)
            {
                // Bots are left out of both counts. With two human seats and one bot, the match
                // starts once both humans are ready.
                if (!s.IsBot)
                {
                    players++;
                    if (s.Ready)
                    {
                        playersReady++;
                    }
                }
            }

            // With no human seats the loop only waits and checks again.
            if (players == 0)
            {
            }
            else if (playersReady == players && CGameController.GetInstance().HasSomeoneLocalSeat())
            {
                CMatchController mc = CMatchController.GetInstance();

                // Inside a match, the current level is loaded and the state changes when loading
                // completes. Otherwise the game joins through JoinMatchSyncStep and resets on an
                // error response instead of changing state.
                if (mc.IsInMatch())
                {
                    string lvl = mc.GetCurrentLevel();
                    IFuture future = CGameController.GetInstance().LoadLevel(lvl, true, true);
                    future.OnCompletion =
                        (CAsyncResponse resp) =>
                        {
                            CGameState.ChangeState<CNetworkedGameState>();
                        };
                }
                else
                {
                    CGameController.GetInstance().JoinMatchSyncStep().OnCompletion = 
                        (r) =>
                        {
                            if (r is CAsyncErrorObject)
                            {
                                CGameController.GetInstance().ResetGame(false);
                            }
                            else
                            {
                                CGameState.ChangeState<CNetworkedGameState>();
                            }
                        };
                }

                yield break; //Essa corotina não vai iterar mais.
            }

            yield return new WaitForSeconds(0.1f);
        }
    }
}
