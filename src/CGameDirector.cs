/*
 * Runs one gameplay scene from setup to block end. Awake caches sibling components, sets faction
 * relations, shows a black screen, creates HUDs and registers event callbacks. When the backend
 * raises BlockSyncReady, the screen fades and the block starts: the server resets seats, fires
 * BLOCK_START, builds heroes (locally, through an RSVP to the owning client, or as bots) and
 * records usage statistics, while clients only reset seats and fire the event. A block ends either
 * through StartGotoNextBlock and GotoNextBlock on a win, or through NoLifeLeft, whose countdown in
 * Update ends in RestartBlock. Both endings build a CBlockResult, add seat statistics to profiles
 * and load the scoreboard or the next level, and both return early on non-server peers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Must sit on the same GameObject as CPartySystem, CLayerRepository, CEnvironmentActor,
/// CVoiceDirector and CSynergyObjectFactory, because Awake fetches each of them with GetComponent
/// and the public accessors just hand back what was found.
/// </summary>
public class CGameDirector : CCriticalComponent
{
    /*
     * 	This class is responsible for monitoring state of the 
     *  currently running gameplay, createing important 
     *  gamplay objects and manage game logic.
     *  
     *  This class is expected to be a bit large.
     *  
     *  If more logic have to be added, please
     *  consider placing the code on a CGameDirectorModule
     *  and assigning the tasks to it.
     *   
     */
    
    //References
    #region References
    private CPartySystem __partySystem; //A pain to referece here, better answers?
    private CLayerRepository __layerRepository; //Also a pain to referece here, better answers?
    /// <summary>
    /// Not checked by CheckStaticComponents, so if the component is absent this stays null and
    /// GetEnviromentActor returns null.
    /// </summary>
    private CEnvironmentActor __environmentActor;
    private CVoiceDirector __voiceDirector;
    private CSynergyObjectFactory __synergyFactory;
	#endregion

    //GameVariables
    #region Game Variables
    //assume these private members are initialized with default values,then overrided on Awake
    public GUISkin m_guiSkin; //Use this style in huds and menus
    /// <summary>
    /// Read in two places: CreateStartBlockInfo copies the position and forward of each non-null
    /// entry into the block info, and NewSpawnPlayer indexes this array by seat only when that info
    /// carries no positions.
    /// </summary>
    public Transform[] m_playersSpawnPositions;
    /// <summary>
    /// Prefab that SpawnSuperChest creates through CNetwork.Instantiate.
    /// </summary>
    public GameObject m_bossChest;

    #endregion

    //Singleton
    #region Singleton

    public CGameDirector()
    {
    }

    /// <summary>
    /// Assigned in Awake, so GetInstance returns null until a director has woken. If more than one
    /// wakes, it returns the last one.
    /// </summary>
    private static CGameDirector m_instance;
    public static CGameDirector GetInstance()
    {
        return(m_instance);
    }
    #endregion

	#region In-Match Logic

	/// <summary>
	/// Set to true only by RestartBlock. Once set, Update stops counting the lose timer and the
	/// delayed lobby load in BackToLobby is skipped.
	/// </summary>
	private bool m_endGame;
    /// <summary>
    /// Created in InstantiateHUDs from the "Announcement" resource. AnnouceTextRPC looks up its
    /// tagged children ("Danger", "imgAnnounce", "lblBig", "lblSmall").
    /// </summary>
    private CWidget m_annoucementWidget;

    // Game Director will instantiate the list of game objects bellow
    public List<GameObject> m_instantiateAtAwake;

    /// <summary>
    /// Scene names passed to CGameController.LoadLevel at the end of a block or when returning to
    /// the lobby.
    /// </summary>
    private static string K_SCOREBOARD_LEVEL = "Scoreboard";
    private static string K_LOBBY_LEVEL = "MainMenu"; 

    #region Unity Callbacks

    /// <summary>
    /// Order matters here: the component references are cached before CheckStaticComponents and
    /// InstantiateHUDs read them. SetupBlackScreen runs before BlockSyncReady is registered, so
    /// OnBlockSyncReady can find the screen to fade.
    /// </summary>
    void Awake()
    {
        //Set the persistent references for further use
        this.__partySystem = this.GetComponent<CPartySystem>();
        this.__layerRepository = this.GetComponent<CLayerRepository>();
        this.__environmentActor = this.GetComponent<CEnvironmentActor>();
        this.__voiceDirector = this.GetComponent<CVoiceDirector>();
        this.__synergyFactory = this.GetComponent<CSynergyObjectFactory>();
        m_instance = this;

        this.SetFactionsInitialRelationShips();
        this.SetupBlackScreen();

        // The check only logs errors and does not stop the rest of Awake.
        if(CNetwork.IsServer())
            this.CheckStaticComponents();

        // The inspector list must be assigned, since Count is read directly. Each prefab is
        // instantiated once and keeps the prefab's own transform values.
        for(int i = 0; i < m_instantiateAtAwake.Count; ++i)
            Instantiate(m_instantiateAtAwake[i]);

        // Paired with the Unregister in OnDisable.
        BackEndEvents.BlockSyncReady.Register(OnBlockSyncReady);

        InstantiateHUDs();

        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.RIDE_START, delegate(EGameEvent id, object[] data) 
        {
            CGameplayUtilities.KillAllMonsters(false);
        });
        // The first payload element must be a bool, or the cast throws. IsPaused returns the
        // stored value.
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.GAME_PAUSE, delegate(EGameEvent id, object[] data)
        {
            m_paused = (bool) data[0];
        });
	}

    /// <summary>
    /// NO_LIFE_LEFT is registered only on the server, because the lose countdown and RestartBlock
    /// run only there. The other two callbacks are registered on every peer.
    /// </summary>
    void Start() {
        //Start any logic that is not time-safe on Awake()
        if (CNetwork.IsServer())
        {
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.NO_LIFE_LEFT, NoLifeLeft);
        }

        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.START_HOLY_SHIT, StartHolyShit);
        CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.BOSS_TREASURE_OPEN, OnBossTreasureOpen);
    }

    /// <summary>
    /// Counting starts once NoLifeLeft has set m_playerLost. It stops when RestartBlock sets
    /// m_endGame, so this path calls RestartBlock once.
    /// </summary>
    void Update()
    {
        if (CNetwork.IsServer()) {
            if (!this.m_endGame && m_playerLost)
                LoseCount();
        }
    }

    void OnDisable()
    {
        // Also clears the CNetwork RPC buffer for this object's network view id when the director
        // is disabled.
        BackEndEvents.BlockSyncReady.Unregister(OnBlockSyncReady);
        CNetwork.ClearRPCBuffer(networkView.viewID);
    }

    void OnLevelWasLoaded(int level)
    {
        // Restores normal speed after any level load, since the time scale may have been changed
        // during a defeat.
        Time.timeScale = 1.0f;
    }

    /// <summary>
    /// Does the same as the RIDE_START callback registered in Awake.
    /// </summary>
    void OnRideStart(EGameEvent id, params object[] data) {
        //RESET ALL MONSTERS
        CGameplayUtilities.KillAllMonsters(false);
    }

    /// <summary>
    /// Runs on every peer. The server path calls StartBlockClient itself, so each peer resets its
    /// seats and fires BLOCK_START exactly once per sync.
    /// </summary>
    private void OnBlockSyncReady()
    {
        WaiveBlackScreen();
		AnnonceBlockStart();
		if (CNetwork.IsServer())
        {
            StartBlockServer();
        }
        else
        {
            StartBlockClient();
        }
    }

	/// <summary>
	/// Only the server schedules this, 1.5 s after the sync. AnnouceText and the networked FX reach
	/// all peers from there.
	/// </summary>
	private void AnnonceBlockStart() {
		if (CNetwork.IsServer())
			CallAsync(1.5f, delegate() {
				CMatchController c = CMatchController.GetInstance(); 
				this.AnnouceText(c.PlayThruObject.GetBlockStartString(c.GetCurrentBlock()), 0.5f, 2f, 0.5f);
                CFxManager.GetInstance().Play("Sounds/Others/InterfaceFlow/OnBlockStart", Vector3.zero, EFxControl.Networked);
		});
	}

    #endregion

    #region Factions
    /// <summary>
    /// Each Awake rebuilds the whole relation table, starting from FreeAll. Every GetFaction lookup
    /// uses the enum name as a string and expects a non-null result. Each StartHitting or
    /// StartAiding call is made on one faction only, so where both directions are wanted, as
    /// between players and cupWithPlayer, both calls appear.
    /// </summary>
    private void SetFactionsInitialRelationShips()
    {
        CFactions factions = CFactions.GetInstance();
        factions.FreeAll();

        IFaction players;
        factions.GetFaction(EFactions.PLAYERS.ToString(), out players);
        IFaction enemies;
        factions.GetFaction(EFactions.ENEMIES.ToString(), out enemies);
        IFaction playerTargets;
        factions.GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargets);
        IFaction barrels;
        factions.GetFaction(EFactions.BARRELS.ToString(), out barrels);
        IFaction neutral;
        factions.GetFaction(EFactions.NEUTRAL.ToString(), out neutral);
        IFaction killDoor;
        factions.GetFaction(EFactions.KILL_DOOR.ToString(), out killDoor);
        IFaction enemyTargets;
        factions.GetFaction(EFactions.ENEMY_TARGETS.ToString(), out enemyTargets);
        IFaction cupWithPlayer;
        factions.GetFaction(EFactions.CUP_WITH_PLAYER.ToString(), out cupWithPlayer);
        IFaction cupWithEnemy;
        factions.GetFaction(EFactions.CUP_WITH_ENEMY.ToString(), out cupWithEnemy);

        players.StartAiding(players);
        players.StartHitting(enemies);
        players.StartHitting(playerTargets);
        players.StartHitting(barrels);
        players.StartHitting(neutral);

        enemies.StartAiding(enemies);
        enemies.StartHitting(players);
        enemies.StartHitting(enemyTargets);
        enemies.StartHitting(neutral);

        // Neutral hits every main faction, including itself, while still aiding players.
        neutral.StartHitting(players);
        neutral.StartHitting(enemies);
        neutral.StartHitting(neutral);
        neutral.StartHitting(playerTargets);
        neutral.StartAiding(players);

        barrels.StartHitting(enemies);
        barrels.StartHitting(barrels);
        barrels.StartHitting(playerTargets);

        // KILL_DOOR is given a single relation, and no other faction here is set to hit it.
        killDoor.StartHitting(enemies);

        enemyTargets.StartHitting(enemies);
        enemyTargets.StartHitting(barrels);
        enemyTargets.StartHitting(neutral);
        enemyTargets.StartHitting(playerTargets);

        playerTargets.StartHitting(playerTargets);
        playerTargets.StartHitting(players);
        playerTargets.StartHitting(enemies);
        playerTargets.StartHitting(neutral);

        // Both cup factions get a parent faction plus their own extra hit relations on top of it.
        cupWithPlayer.SetParent(enemyTargets);
        cupWithPlayer.StartHitting(players);
        players.StartHitting(cupWithPlayer);

        cupWithEnemy.SetParent(enemies);
        cupWithEnemy.StartHitting(enemies);
    }
    #endregion

    #region Black Screen
    /// <summary>
    /// Stays null unless SetupBlackScreen created it. WaiveBlackScreen and RPCRaiseBlackScreen both
    /// check for null before using it.
    /// </summary>
    private GameObject m_blackScreen;
    public GameObject m_blackScreenPrefab;

    private void SetupBlackScreen()
    {

        CMatchController mssMgr = CMatchController.GetInstance();

        // The screen is created when a match is running or a network connection exists. Otherwise
        // the later fade calls do nothing.
        if (mssMgr.IsInMatch() || CNetwork.IsConnected())
        {
            m_blackScreen = (GameObject) Instantiate(m_blackScreenPrefab);

            m_blackScreen.GetComponent<CWidget>().Activate();
        }
    }

    void WaiveBlackScreen()
    {
        if (m_blackScreen != null)
        {
            // A 3 s fade out as the block starts.
            m_blackScreen.GetComponent<CWidget>().FadeOut(3.0f);
        }
    }

    /// <summary>
    /// Sent to all peers by NoLifeLeft (2.5 s after defeat) and by StartGotoNextBlock (1.5 s after
    /// victory). It fades in over 1.5 s, and on clients it also deactivates the widget of the child
    /// CBlackScreenActivator.
    /// </summary>
    [CriticalRPC]
    protected void RPCRaiseBlackScreen()
    {
        if (m_blackScreen != null)
        {
            m_blackScreen.GetComponent<CWidget>().FadeIn(1.5f);

            if (!CNetwork.IsServer())
            {
                m_blackScreen.GetComponentInChildren<CBlackScreenActivator>().Widget.Deactivate();
            }
        }
    }

    #endregion

    // Player objects creation on scene logic
    #region Instantiating Players at Match Start
    void NewSpawnPlayer(CStartBlockInfo info)
    {
        // Acts only on the server during a match. Spawn positions come from the block info, which
        // skips null spawn points. For example, with 2 positions and 4 seats, seats 0 and 1 use
        // their own position and seats 2 and 3 both reuse position 1. Only when the info has no
        // positions does it index m_playersSpawnPositions by seat.
        CMatchController mMatchMgr = CMatchController.GetInstance();

        if (mMatchMgr.IsInMatch() && CNetwork.IsServer())
        {
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();

            for (int i = 0; i < seats.Length; ++i)
            {
                CGameSeat seat = seats[i];

				Vector3 position;
				if (info != null && info.m_positions.Count > 0) {
					position = info.m_positions.Count > i ? info.m_positions[i] : info.m_positions[info.m_positions.Count - 1];					
				} else {
					position = m_playersSpawnPositions[i].position;
				}

                // Seats in any other state get no hero.
                if (seat.State == ESeatState.LOCAL_ALLOCATED)
                {
                    // Build the hero for this player

                    seat.GameplayInfo.Hero = seat.BuildDefinition.Build(position,true).GetComponent<CHeroActor>();

                    seat.GameplayInfo.Hero.GetComponent<CHeroInputBrain>().SetProfile(seat.Profile);
                    seat.GameplayInfo.Hero.GetComponent<CHeroInputBrain>().TakeABreak(false);
                    seat.GameplayInfo.Hero.GetComponent<CHeroInputBrain>().enabled = true;
                    seat.GameplayInfo.Hero.GetComponent<CHeroEffectEngine>().SetPlayerRingColor(seat.SeatColor);
                }
                else if (seat.State == ESeatState.ALLOCATED_FOR_CLIENT)
                {
                    // Asks the client that owns the seat to run __RequestToBuildPlayerRPC with the
                    // position and its LocalPos. The hero reference arrives later, in the
                    // completion callback, and an error response is only logged. The seat and
                    // future variables are declared inside the loop, so each callback writes to
                    // its own seat.
                    CTypedFuture<CHeroActor> future = CNetwork.RSVP<CHeroActor>("__RequestToBuildPlayerRPC",this,seat.Player,position,seat.LocalPos);
                    future.OnCompletion = delegate(CAsyncResponse r)
                    {
                        if (r is CAsyncErrorObject)
                        {
                            Debug.LogError(r);
                        }
                        else
                        {
                            seat.GameplayInfo.Hero = future.Value;
                        }
                    };
                }
                else if (seat.State == ESeatState.LOCAL_BOT)
                {
                    BuildBot(seat, position);
                }
            }
        }
    }

    /// <summary>
    /// Runs on the peer that received the RSVP. It matches the received seat number against
    /// ServerPos and returns the built hero, or null if no seat matches. The hero setup mirrors the
    /// local branch of NewSpawnPlayer.
    /// </summary>
    [CriticalRPC]
    protected CHeroActor __RequestToBuildPlayerRPC(Vector3 position, int seatPos)
    {
        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();

        foreach (CGameSeat seat in seats)
        {
            if (seat.ServerPos == seatPos)
            {
                CHeroActor hero = seat.BuildDefinition.Build(position, true).GetComponent<CHeroActor>();

                Debug.Log("Profile: " + seat.Profile);
                Debug.Log("Input: " + seat.Profile.GetRelatedInput());

                hero.GetComponent<CHeroInputBrain>().SetProfile(seat.Profile);
                hero.GetComponent<CHeroInputBrain>().TakeABreak(false);
                hero.GetComponent<CHeroInputBrain>().enabled = true;
                hero.GetComponent<CHeroEffectEngine>().SetPlayerRingColor(seat.SeatColor);

                seat.GameplayInfo.Hero = hero;
                return hero;
            }
        }

        return null;
    }

    /// <summary>
    /// BLOCK_START fires inside StartBlockClient before any hero is built. The life count is stored
    /// here so RestartBlock can restore it for a retry outside DM mode.
    /// </summary>
    private void StartBlockServer()
    {
        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
        if (dmSeat != null)
            dmSeat.ResetGameplayInfo();

        CStartBlockInfo info = StartBlockClient();
        NewSpawnPlayer(info);

        m_blockStartLifes = CMatchController.GetInstance().GetCurrentLife();

        if (CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE)
        {
            UpdateDMDeckStatistics();
        }

        UpdateHeroChoices();
    }

    /// <summary>
    /// Also used by the server, which reuses the returned info for spawning.
    /// </summary>
    private CStartBlockInfo StartBlockClient()
    {
        foreach (CGameSeat seat in CGameController.GetInstance().GetAllGameSeats())
        {
            seat.ResetGameplayInfo();
        }

        CStartBlockInfo info = CreateStartBlockInfo();
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BLOCK_START, info);
        return info;
    }

    /// <summary>
    /// Outside a match the block index is 0. Positions and forwards keep matching indices because a
    /// null spawn is skipped for both.
    /// </summary>
    private CStartBlockInfo CreateStartBlockInfo()
    {
        IList<Vector3> positions = new List<Vector3>();
        IList<Vector3> forwards = new List<Vector3>();

        foreach (Transform spawn in m_playersSpawnPositions)
        {
            if (spawn == null)
                continue;

            positions.Add(spawn.position);
            forwards.Add(spawn.forward);
        }

        int block = CMatchController.GetInstance().IsInMatch() ? CMatchController.GetInstance().GetCurrentBlock() : 0;
        return new CStartBlockInfo(positions, forwards, null, block);
    }

    /// <summary>
    /// Bots get TakeABreak(true), unlike players who get false, and no profile or ring colour is
    /// set.
    /// </summary>
    private void BuildBot(CGameSeat seat, Vector3 pos)
    {
        GameObject bot = seat.BuildDefinition.Build(pos, true);
        bot.GetComponent<CHeroInputBrain>().TakeABreak(true);
        seat.GameplayInfo.Hero = bot.GetComponent<CHeroActor>();
    }
    #endregion

    #region HUD Activation
    private CWidget m_playersHud;

    public GameObject m_ticketsPrefab;

    void InstantiateHUDs()
    {
        #region Local Huds
        //Creating the announcemente widget
        GameObject guiAnnounceRes = (GameObject)Resources.Load("Announcement");
        // The announcement widget is instanced on every peer, because AnnouceTextRPC runs locally
        // on each one.
        m_annoucementWidget = ((GameObject)Instantiate(guiAnnounceRes)).GetComponent<CWidget>();
        // Given a far negative priority value.
        m_annoucementWidget.PriorityFloat = -999999.0f;

        CImageFrame img = m_annoucementWidget.FindTagged<CImageFrame>("imgAnnounce");
        // Stays hidden until AnnouceTextRPC finds a texture matching the text.
        img.Deactivate();

        //Tickets
        GetPartySystem().m_tickets = ((GameObject) (Instantiate(m_ticketsPrefab, Vector3.zero, Quaternion.identity))).GetComponent<CWidget>();

        // Non-DM machines get a CScaleSetter. On the DM machine the tickets are instead moved into
        // the networked players HUD below with fixed scales.
        if (!CMatchController.GetInstance().IsDMMachine())
        {
            GetPartySystem().m_tickets.gameObject.AddComponent<CScaleSetter>();
        }
        #endregion Local-Huds

        #region Networked Huds
        if (CNetwork.IsServer())
        {
            GameObject playersHud = (GameObject)Resources.Load("HUD_Players");
            // Created only by the server, through CNetwork.Instantiate, unlike the local widgets
            // above.
            GameObject instancedPlayerHud = CNetwork.Instantiate(playersHud);

            if (CMatchController.GetInstance().IsDMMachine())
            {
                CWidget plHUDWidget = instancedPlayerHud.GetComponentInChildren<CWidget>();
                plHUDWidget.FindTagged("LifeTicketsPlace").AddChild(GetPartySystem().m_tickets,false);
                // The HUD is shrunk to 0.35 while the tickets inside it are enlarged by 2.5.
                plHUDWidget.ScaleModifier.m_scaleModifier = 0.35f;
                GetPartySystem().m_tickets.GetComponentInChildren<CHorizontalOrganizer>().align = EHorizontalExtendedAlign.Center;
                GetPartySystem().m_tickets.ScaleModifier.m_scaleModifier = 2.5f;
            }

            GameObject eliteBarHud = (GameObject)Resources.Load("HUD_EliteBar");
            GameObject eliteAnimationBarHud = CNetwork.Instantiate(eliteBarHud);
        }
        #endregion Networked-Huds
    }

    #endregion

    #region Game States
    public enum EGameState
    {
        NORMAL, //Nothing Special, regular gameplay
        RIDE,   //Ride Mode is activated and affects the game
        DM_MODE //Currently on a DM Battle against a human
    }

    /// <summary>
    /// Defaults to NORMAL. LoseTime and the DM branches of NoLifeLeft and OnBossTreasureOpen read
    /// it through IsDMMode.
    /// </summary>
    private EGameState m_gameState;

    public void ChangeState(EGameState state)
    {
        this.m_gameState = state;
    }

    //Helpers to know current state
    public bool IsDMMode()
    {
        return this.m_gameState == EGameState.DM_MODE;
    }

    public bool IsOnRide()
    {
        return this.m_gameState == EGameState.RIDE;
    }
    #endregion

    #region Announcements
    public void AnnouceTextLocal(string text, Color color, float fadeInTime, float stayTime, float fadeOutTime)
    {
        // Calls the RPC body directly, so only this peer shows the text, always with the big
        // label.
        AnnouceTextRPC(text, color, fadeInTime, stayTime, fadeOutTime,true);
    }

    public void AnnouceText(string text, float fadeInTime, float stayTime, float fadeOutTime)
    {
		// Sent to all peers in yellow with the big label.
		CNetwork.Call("AnnouceTextRPC",this,RPCMode.All,new object[]
        {
            text,
            Color.yellow,
            fadeInTime,
            stayTime,
            fadeOutTime,
            true
        });
    }

    public void AnnouceTextSmall(string text, float fadeInTime, float stayTime, float fadeOutTime)
    {
		// Same as AnnouceText, but white and with the small label.
		CNetwork.Call("AnnouceTextRPC",this,RPCMode.All,new object[]
        {
            text,
            Color.white,
            fadeInTime,
            stayTime,
            fadeOutTime,
            false
        });
    }

    /// <summary>
    /// The upper-cased text is resolved in order: exactly "DANGER" shows the tagged Danger widget;
    /// text containing "INFINITE" is split on '&amp;'; otherwise a texture resource named by the
    /// upper-cased text is tried, then a label. Only the label branch uses the original case and
    /// the colour. If nothing resolves, a warning is logged.
    /// </summary>
    [CriticalRPC]
    protected void AnnouceTextRPC(string text,
                                  Color color,
                                  float fadeInTime, 
                                  float stayTime,
                                  float fadeOutTime,
                                  bool big)
    {
        CWidget wdg = null;

        string uCaseText = text.ToUpper();

        if (uCaseText == "DANGER")
        {
            wdg = m_annoucementWidget.FindTagged("Danger");
        }
        else if (uCaseText.Contains("INFINITE"))
        {
            // Expects three '&' tokens: an image resource name, a challenge count and a zero-based
            // floor. For example, "IMG_INFINITE&2&4" loads IMG_INFINITE, turns on icons 0 and 1
            // but not 2, and shows floor 5. Missing or non-numeric tokens throw before anything is
            // shown.
            string[] toks = uCaseText.Split('&');
            string img = toks[0];
            int challenges = Convert.ToInt32(toks[1]);
            int floor = Convert.ToInt32(toks[2])+1;

            GameObject go = (GameObject)Instantiate(((GameObject)Resources.Load("InfiniteCall")));

            if (go != null)
            {
                CDelayedDestroy destr = go.AddComponent<CDelayedDestroy>();
                // The object outlives the whole show by 1 s. For example, 0.5 + 2 + 0.5 + 1 gives
                // 4 s.
                destr.m_time = fadeInTime + stayTime + fadeOutTime + 1;

                wdg = go.GetComponentInChildren<CWidget>();

                wdg.ExecuteOnTagged<CImageFrame>("ifBackground", delegate(CImageFrame imgFrame) 
                {
                    imgFrame.image = (Texture2D)Resources.Load(img);
                });

                wdg.ExecuteOnTagged<CNumericLabel>("lblFloor", delegate(CNumericLabel numLbl) 
                {
                    numLbl.SetValue(floor);
                });


                for (int i = 0; i < 3; ++i)
                {
                    // A per-iteration copy, so each delegate compares against its own icon index
                    // even if it runs after the loop has moved on.
                    int bufferedI = i;
                    wdg.ExecuteOnTagged<CWidget>("icnChallenge" + bufferedI, delegate(CWidget _wdg) 
                    {
                        _wdg.SetActivity(bufferedI < challenges);
                    });
                }
            }

        }
        else
        {  
            Texture2D texture = (Texture2D)Resources.Load(uCaseText);

            if (texture != null)
            {
                wdg = m_annoucementWidget.FindTagged("imgAnnounce");
                CImageFrame img = (CImageFrame)wdg;

                img.image = texture;
            }
            else
            {
                CLabel lblBig = m_annoucementWidget.FindTagged<CLabel>("lblBig");
                CLabel lblSmall = m_annoucementWidget.FindTagged<CLabel>("lblSmall");

                CLabel lbl = (big) ? lblBig : lblSmall;
                //this will try the object as is and we'll change the color before displaying

                if (lbl != null)
                {
                    // Only RGB is copied, so the label keeps its own alpha.
                    lbl.TextCode = "<" + text + ">";
                    lbl.m_desiredColor.r = color.r;
                    lbl.m_desiredColor.g = color.g;
                    lbl.m_desiredColor.b = color.b;

                    wdg = lbl;

                }
            }
        }
        
        if (wdg != null)
        {
            wdg.Show(fadeInTime, stayTime, fadeOutTime);
        }
        else
        {
            Debug.LogWarning("No Annouce Showed");
        }
    }
    #endregion

    #region Players Spawning and Allocation
    /// <summary>
    /// Written by the GAME_PAUSE callback registered in Awake and read by IsPaused.
    /// </summary>
    private bool m_paused;

    /// <summary>
    /// Despite the name, nothing is sorted: each hero is mapped to its seat, and seats without a
    /// hero are skipped. Dictionary.Add throws if two seats hold the same hero.
    /// </summary>
    public Dictionary<CHeroActor,CGameSeat> GetSeatsSortedByHero() {
        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();

        Dictionary<CHeroActor,CGameSeat> dictionary = new Dictionary<CHeroActor, CGameSeat>();
        for (int i = 0; i < seats.Length; ++i)
            if (seats[i].GameplayInfo.Hero != null)
                dictionary.Add(seats[i].GameplayInfo.Hero,seats[i]);

        return dictionary;
    }
    #endregion

    // Login for pausing the game on pause press
    #region Pause Game
    public bool IsPaused()
    {
        return m_paused;
    }
    #endregion

    // Logic for detecting if player lost all lifes tickets
    #region Game Lose / Restart
    //Lose Section
    private float m_loseTimer = 0.0f;
    private bool m_playerLost = false;
    private int m_blockStartLifes;
    /// <summary>
    /// This value sets both the countdown and the defeat announcement. NoLifeLeft shows it for 1 +
    /// (LoseTime − 2) + 1 s, which is 5.5 s in adventure and 9 s in DM, so the text ends as
    /// RestartBlock fires.
    /// </summary>
    private float LoseTime {
        get {
            return IsDMMode() ? DMLoseTime : adventureLoseTime;
        }
    }

    private const float DMLoseTime = 9;
    private const float adventureLoseTime = 5.5f;

    private void LoseCount()
    {
        // Time.deltaTime is scaled by Time.timeScale, so any slowdown applied during defeat
        // stretches the real wait.
        m_loseTimer += Time.deltaTime;

        if (m_loseTimer > LoseTime)
        {
            RestartBlock();
        }
    }

    /// <summary>
    /// Server only. It resets and arms the countdown that Update runs, stops revives, and picks
    /// "VICTORY_DM" in DM mode and "DEFEAT_SCREEN" otherwise. The black screen is raised on all
    /// peers 2.5 s later, before the countdown ends.
    /// </summary>
    private void NoLifeLeft(EGameEvent id, params object[] data)
    {
        // Time scale will be handled by the HUD
        m_loseTimer = 0.0f;
        m_playerLost = true;
        GetInstance().GetPartySystem().CanRevive = false;

        string text = IsDMMode() ? "VICTORY_DM" : "DEFEAT_SCREEN";

        this.AnnouceText(text, 1, this.LoseTime - 2, 1);

        CFxManager.GetInstance().Play("Sounds/Others/InterfaceFlow/OnPlayersDefeat", Vector3.zero, EFxControl.Networked);


        CallAsync(2.5f, delegate()
		{
			CNetwork.Call("RPCRaiseBlackScreen", this, RPCMode.All);
		});
    }


    //Sanity check method
    private void CheckStaticComponents()
    {
        // Uses UnityEngine.Object's bool conversion, so a destroyed component counts as missing
        // too. It only logs.
        if (! this.__partySystem)
            Debug.LogError("PartySystem reference missing on GameDirector");

        if (! this.__layerRepository)
            Debug.LogError("LayerRepository reference missing on GameDirector");

    }

    public bool IsEnded()
    {
        return this.m_endGame;
    }

    public CPartySystem GetPartySystem()
    {
        return this.__partySystem;
    }

    public CLayerRepository GetLayerRepository()
    {
        return this.__layerRepository;
    }

    public CEnvironmentActor GetEnviromentActor()
    {
        return this.__environmentActor;
    }

    public CVoiceDirector VoiceDirector
    {
        get
        {
            return this.__voiceDirector;
        }
    }

    public CSynergyObjectFactory SynergyFactory
    {
        get
        {
            return this.__synergyFactory;
        }
    }

    /// <summary>
    /// Server only, during a match. After a 3 s chat countdown it waits 3.5 s, then fires BLOCK_END
    /// with false and loads the lobby scene, switching to CNetworkedLobbyState once loading
    /// completes. The load is skipped if RestartBlock has set m_endGame in the meantime.
    /// </summary>
    public void BackToLobby()
    {
        CMatchController matchMgr = CMatchController.GetInstance();

        if (!matchMgr.IsInMatch())
            return;

        if (!CNetwork.IsServer())
            return;

        CChatController.GetInstance().StartCountdown("GoingBackToLobby", 3);
        CallAsync(3.5f, delegate() 
		{
			if (!this.m_endGame)
			{
                CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BLOCK_END, false);

				IFuture loadFuture = CGameController.GetInstance().LoadLevel(K_LOBBY_LEVEL,false,false);
				
				loadFuture.OnCompletion = delegate(CAsyncResponse resp)
				{
					CGameState.ChangeState<CNetworkedLobbyState>();
				};
			}
			});
    }
    #endregion

    /////////////////////////////////////// Complete the Bloc Methods /////////////////////////////////////////

    #region Complete Current bloc

    public void StartGotoNextBlock()
    {
        // No server check here, but GotoNextBlock has one. Timeline: the victory text runs from 0
        // to 5.5 s on non-DM machines, the black screen rises at 1.5 s and GotoNextBlock runs at 3
        // s.
        GetInstance().GetPartySystem().CanRevive = false;


        CMatchController matchMgr = CMatchController.GetInstance();

        if(!matchMgr.IsDMMachine())
        {
            CGameDirector.GetInstance().AnnouceText("VICTORY_PLAYER", 1.0f, 3.5f, 1.0f);
        }

		CallAsync(1.5f, delegate() 
		{
			CNetwork.Call("RPCRaiseBlackScreen", this, RPCMode.All);
		});
        
		CallAsync(3.0f, delegate() 
		{
			GotoNextBlock();
        });
    }

    /// <summary>
    /// Runs on every peer, and each one stores the current super charge of its own local and bot
    /// seats. Those seats must already have a hero.
    /// </summary>
    [CriticalRPC]
    protected void RPCSavePotionsCount()
    {
        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();

        foreach (CGameSeat seat in seats)
        {
            if (seat.State == ESeatState.LOCAL_ALLOCATED || seat.State == ESeatState.LOCAL_BOT)
            {
                seat.GameplayInfo.LastBlockSupers = seat.GameplayInfo.Hero.GetChargeSuper();
            }
        }
    }

    /// <summary>
    /// Server only, during a match. Order: local supers are saved on all peers, then seat
    /// statistics are added, BLOCK_END fires with true, and a winning result goes to NextLevel. Any
    /// exception from NextLevel is caught, and the method carries on to the PlayThruEnded check.
    /// </summary>
    public void GotoNextBlock()
    {
        CMatchController matchMgr = CMatchController.GetInstance();
        
        if (!matchMgr.IsInMatch())
            return;

        if (!CNetwork.IsServer())
            return;

        CNetwork.Call("RPCSavePotionsCount", this, RPCMode.All);

        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
     

        this.UpdateHeroSeatsStatistics_Always(seats);

        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BLOCK_END, true);
        CBlockResult result = this.GenerateBlockResult();
        CMatchController.GetInstance().PlayersWon = true;
        result.PlayersWon = true;

        try{

            matchMgr.NextLevel(result);
            
        }catch(Exception){
        }

        // If the playthrough ended, victory statistics are added before SendProfilesToOwners, so
        // the new counts are in the profiles when they are sent. An ended DM playthrough also
        // credits the DM seat and returns after requesting the DM scoreboard.
        if (matchMgr.PlayThruEnded())
        {
			UpdateEndGameHeroStatistics_Victory(seats);

            CGameController.GetInstance().SendProfilesToOwners();

            if (matchMgr.PlayMode == EPlayMode.DM_MODE)
            {
                this.UpdateEndGameDMStatistics_DMLost(dmSeat, matchMgr.GetAccumulatedBlockResult().TotalEvil);
                IFuture dmLoad = CGameController.GetInstance().LoadLevel(K_SCOREBOARD_LEVEL,false,false);
                dmLoad.OnCompletion = delegate(CAsyncResponse resp)
                { 
                    CGameState.ChangeState<CDMScoreboardState>();
                };
                return;
            }
        }
        else
        {
            CGameController.GetInstance().SendProfilesToOwners();
        }

        // In DM mode this load runs only while the playthrough has not ended.
        if (matchMgr.PlayMode == EPlayMode.DM_MODE)
        {
            IFuture load = CGameController.GetInstance().LoadLevel(matchMgr.GetCurrentLevel(),false,false);
            load.OnCompletion = delegate(CAsyncResponse resp)
            {
                CGameState.ChangeState<CNetworkedGameState>();
            };
        }
        else
        {
            //Go to the score board
            IFuture load = CGameController.GetInstance().LoadLevel(K_SCOREBOARD_LEVEL,false,false);
            load.OnCompletion = delegate(CAsyncResponse resp)
            {
                CGameState.ChangeState<CScoreboardState>();
            };
        }
    }
    #endregion

	#region Restart Block
    /// <summary>
    /// Server only. Setting m_endGame stops the Update countdown. Unlike GotoNextBlock, the losing
    /// result goes to SetBlockResult. Outside DM mode the lives are reset to the count recorded in
    /// StartBlockServer before the scoreboard loads. Scene loading and profile sending happen only
    /// during a match.
    /// </summary>
    public void RestartBlock()
    {
        if (!CNetwork.IsServer())
            return;

        this.m_endGame = true;

        CMatchController mMatchController = CMatchController.GetInstance();
        CMatchController.GetInstance().PlayersWon = false;

        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BLOCK_END, false);
        CBlockResult result = this.GenerateBlockResult();
        result.PlayersWon = false;
        mMatchController.SetBlockResult(result);

        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        this.UpdateHeroSeatsStatistics_Always(seats);

        if (mMatchController.IsInMatch())
        {
            if (mMatchController.PlayMode == EPlayMode.DM_MODE)
            {
                // Update.save statistics in disk
                CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();

                this.UpdateEndGameDMStatistics_DMWon(dmSeat, CMatchController.GetInstance().GetAccumulatedBlockResult().TotalEvil);

                IFuture dmLoad = CGameController.GetInstance().LoadLevel(K_SCOREBOARD_LEVEL,false,false);
                dmLoad.OnCompletion = delegate(CAsyncResponse resp)
                {
                    CGameState.ChangeState<CDMScoreboardState>();
                };
            }
            else
            {
                mMatchController.SetCurrentLifes(m_blockStartLifes);

                IFuture load = CGameController.GetInstance().LoadLevel(K_SCOREBOARD_LEVEL,false,false);
                load.OnCompletion = delegate(CAsyncResponse resp)
                {
                    CGameState.ChangeState<CScoreboardState>();
                };
            }

            CGameController.GetInstance().SendProfilesToOwners();
        }
    }
    #endregion
	#endregion

	#region UTLS Block
    /////////////////////////////////////// Players Statistics Assignment ////////////////////////////////////

    CBlockResult GenerateBlockResult()
    {
        // Per-seat arrays are indexed by ServerPos. Bots are named "BOT " plus that number. In DM
        // mode SpecialKills holds possession kills, and the extra DM fields need a DM seat and a
        // DM actor.
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();
        CBlockResult blockResult = new CBlockResult();
        blockResult.PlayThru = CMatchController.GetInstance().PlayThru;

        foreach (CGameSeat seat in seats)
        {
            if (!seat.IsBot)
            {
                blockResult.ProfileName[seat.ServerPos] = seat.Profile.ProfileName();
            }
            else
            {
                blockResult.ProfileName[seat.ServerPos] = "BOT " + seat.ServerPos;
            }

            blockResult.Coins[seat.ServerPos] = seat.GameplayInfo.Coins;
            blockResult.DamageDone[seat.ServerPos] = seat.GameplayInfo.DamageDone;
            blockResult.EnemyKills[seat.ServerPos] = seat.GameplayInfo.EnemyKills;

            if (CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE)
            {
                blockResult.SpecialKills[seat.ServerPos] = seat.GameplayInfo.PossessionKills;
            }
            else
            {
                blockResult.SpecialKills[seat.ServerPos] = seat.GameplayInfo.SpecialKills;
            }

            blockResult.EliteKills[seat.ServerPos] = seat.GameplayInfo.EliteKills;
            blockResult.SheepKills[seat.ServerPos] = seat.GameplayInfo.SheepsKilled;
            blockResult.FriendsRevived[seat.ServerPos] = seat.GameplayInfo.FriendsRevived;
            blockResult.DownedCount[seat.ServerPos] = seat.GameplayInfo.DownedCount;
            blockResult.Deaths[seat.ServerPos] = seat.GameplayInfo.Deaths;
        }
          
        blockResult.BlockTime = CDataGatherer.GetInstance().GetBlockTimer();
        blockResult.AddOpenedKillDoor(CDataGatherer.GetInstance().GetOpenedKillDoors()); 

        // Add new dm achievement statistics for balancing purpose
        if (CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE)
        {
            blockResult.Evil = CDMMain.GetDMModule<CDMMain>().GetDMActor().m_evilSystem.GetTotalEvil(); //Evil;
            blockResult.EvilBonus = CMatchController.GetInstance().DifficultyObject.EvilBonus;

            CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
            blockResult.Laughs = dmSeat.DMGameplayInfo.EvilLaughs;
            blockResult.PossessionDamage = dmSeat.DMGameplayInfo.PossessionDamage;
            blockResult.MonsterDamage = dmSeat.DMGameplayInfo.MonsterDamage;
            blockResult.SpellDamage = dmSeat.DMGameplayInfo.SpellDamage;
        }

        return blockResult;
    }


    /// <summary>
    /// Only human seats are counted. SuperName must be an ESuperType member name, or Enum.Parse
    /// throws.
    /// </summary>
    protected void UpdateHeroChoices()
    {
        CGameSeat[] seats = CGameController.GetInstance().GetServerOrderedGameSeats();

        foreach (CGameSeat seat in seats)
        {
            if (seat.IsBot)
                continue;
			
            CProfileStatistics stats = seat.Profile.Statistics;
			
            ESuperType superType = (ESuperType) System.Enum.Parse(typeof(ESuperType), seat.BuildDefinition.SuperName);

            stats.AddHeroUseCount(seat.BuildDefinition.CharacterClass);
            stats.AddWeaponUseCount(seat.BuildDefinition.WeaponType);
            stats.AddPotionSkillUseCount(superType);
        }
    }

    protected void UpdateDMDeckStatistics()
    {
        // Needs a DM seat with a profile and a deck. Card types that are absent from the deck are
        // skipped.
        CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
        CProfileStatistics stats = dmSeat.Profile.Statistics;

        stats.AddBossUseCount(dmSeat.DMDeck.Boss);
        //dm cards

        List<CDMCard> buffer;

        if (dmSeat.DMDeck.GetAllCards().TryGetValue(ECardType.MONSTER, out buffer))
        {
            foreach(CDMCard card in buffer)
            {
                if (card.m_spellName == "Spawner")
                {
                    continue; //Because we dont show the names of the spawn in this case
                }
                    stats.AddMonsterUseCount(card.m_spellName);
            }
                
        }

        if (dmSeat.DMDeck.GetAllCards().TryGetValue(ECardType.SPELL, out buffer))
        {
            foreach (CDMCard card in buffer)
            {
                stats.AddSpellUseCount(card.m_spellName);
            }
                
        }
    }

    /// <summary>
    /// Credits the DM seat as a winner: played and won counts go up, totalEvil is added to both
    /// gold and evil points, and the profile is written to disk.
    /// </summary>
    protected void UpdateEndGameDMStatistics_DMWon(CGameSeat dmSeat, int totalEvil)
    {
        dmSeat.Profile.Statistics.DMMMatchesPlayed++;
        dmSeat.Profile.Statistics.DMMMatchesWon_DM++;
        dmSeat.Profile.Gold += totalEvil;
        dmSeat.Profile.EvilPoints += totalEvil;
        CProfileController.GetInstance().WriteToDisk(dmSeat.Profile);
    }

    /// <summary>
    /// Same as the DM win case, but without incrementing the win count.
    /// </summary>
    protected void UpdateEndGameDMStatistics_DMLost(CGameSeat p_seat, int totalEvil)
    {
        p_seat.Profile.Statistics.DMMMatchesPlayed++;
        p_seat.Profile.EvilPoints += totalEvil;
        p_seat.Profile.Gold += totalEvil;
        CProfileController.GetInstance().WriteToDisk(p_seat.Profile);
    }

    /// <summary>
    /// For each human seat, DM mode adds a heroes' win and a played match; other modes add the
    /// completed playthrough with difficulty and hero class, plus a dungeon clear. The achievement
    /// test runs once per human seat.
    /// </summary>
    protected void UpdateEndGameHeroStatistics_Victory(CGameSeat[] p_seats)
    {
        CMatchController mMatchController = CMatchController.GetInstance();

        foreach (CGameSeat seat in p_seats)
        {
            if (!seat.IsBot)
            {
                if (mMatchController.PlayMode == EPlayMode.DM_MODE)
                {
                    seat.Profile.Statistics.DMMMatchesWon_Heroes++;
                    seat.Profile.Statistics.DMMMatchesPlayed++;
                }
                else
                {
                    seat.Profile.Statistics.AddCompletedPlayThru(mMatchController.PlayThru, mMatchController.DifficultyObject.Level);
                    seat.Profile.Statistics.AddCompletedPlayThruWithHero(mMatchController.PlayThru, seat.BuildDefinition.CharacterClass);
                    seat.Profile.Statistics.DungeonsCleared++;
                }

                this.TestForAdventureCompletionAchivements();
            }
        }
    }
	
    /// <summary>
    /// Only two playthrough values trigger tests; any other does nothing.
    /// </summary>
    private void TestForAdventureCompletionAchivements()
    {
        IEquipmentAchievmentsManager achievementManager = CAchievement.GetInstance().GetEquipmentAchievmentManager();

        if (CMatchController.GetInstance().PlayThru == EPlayThru.ARCANE_KINGDOM)
        {
            achievementManager.TestConjurerOfCheapTricks();
            achievementManager.TestGoThereAndComeBackAgain();
        }
        else if (CMatchController.GetInstance().PlayThru == EPlayThru.DMT)
        {
            achievementManager.TestShutUpAndGetOnMyHorse();
        }
    }

    /// <summary>
    /// Coins are summed over all seats, bots included, and that whole total is added to each
    /// human's gold. For example, coins of 10, 20 and 5 (bot) give each human 35 gold. In infinity
    /// mode the max floor is assigned the current block. The two achievement tests run once per
    /// call.
    /// </summary>
    protected void UpdateHeroSeatsStatistics_Always(CGameSeat[] p_seats)
    {
        int acumulatedCoins = 0;
        for (int i = 0; i < p_seats.Length; ++i)
        {
            acumulatedCoins += p_seats[i].GameplayInfo.Coins;
        }

        foreach (CGameSeat seat in p_seats)
        {
            if (seat.IsBot)
                continue;

            if (CMatchController.GetInstance().PlayMode == EPlayMode.ADVENTURE_MODE)
            {
                // Accepted challenges are recorded only in adventure mode.
                seat.Profile.Statistics.AddCompletedChallenges(CDMMain.GetDMModule<CDMChallengesManager>().GetAcceptedChallenges());
            }

            seat.Profile.Gold += acumulatedCoins;
            
            CProfileStatistics stats = seat.Profile.Statistics;
            CGameplayInfo info = seat.GameplayInfo;

            stats.RegularMonstersKilled += info.EnemyKills;
            stats.SpecialEliteMonstersKilled += (info.EliteKills + info.SpecialKills);
            stats.Deaths += info.Deaths;
            stats.FriendsRevived += info.FriendsRevived;
            stats.SheepKilled += info.SheepsKilled;
            stats.BarrelsDestroyed += info.BarrelsDestroyed;
            stats.FriendsDowned += info.FriendsDowned;
            stats.TimesDownedByFriends += info.DownedByFriend;

            CMatchController matchMgr = CMatchController.GetInstance();
            if (matchMgr.PlayMode == EPlayMode.INFINITY_MODE)
            {
                stats.InfinityMaxFloorReached= CMatchController.GetInstance().GetCurrentBlock();
            }
        }

        IEquipmentAchievmentsManager equipmentAchievmentsManager = CAchievement.GetInstance().GetEquipmentAchievmentManager();
        equipmentAchievmentsManager.TestHardBoiled();
        equipmentAchievmentsManager.TestSpartanPhalanx();
    }
    #endregion

    public void SpawnSuperChest(Transform bossChestPosition)
    {
        // The chest is placed at the marker projected onto the floor and faces along the marker's
        // forward.
        CNetwork.Instantiate(m_bossChest, CUnityUtils.ProjectOnFloor(bossChestPosition.transform.position),
            Quaternion.LookRotation(bossChestPosition.transform.forward));
    }

    /// <summary>
    /// Starts at 1. It is stored and returned here but not used elsewhere in this class.
    /// </summary>
    private float m_raiseGlobalSpeedMultiplier = 1f;

    public void SetRaiseGlobalSpeedMultiplier(float multiplier) {
        m_raiseGlobalSpeedMultiplier = multiplier;
    }

    public float GetRaiseGlobalSpeedMultiplier() {
        return m_raiseGlobalSpeedMultiplier;
    }

    private void StartHolyShit(EGameEvent ge, params object[] data)
    {
        // The exact text "DANGER" makes AnnouceTextRPC show the tagged Danger widget on all peers.
        AnnouceText("DANGER", 0.5f, 2f, 0.5f);
    }

    /// <summary>
    /// Ignored in DM mode. The first payload element must be an int, and value 3 schedules
    /// GotoNextBlock after 10 s. This callback is registered on every peer, but GotoNextBlock
    /// returns at once on non-server peers.
    /// </summary>
    private void OnBossTreasureOpen(EGameEvent id, params object[] data)
    {
        if (IsDMMode())
            return;

        int type = (int) data[0];
        if (type == 3) {
            // Go to next block after 10 seconds
            CallAsync(10f, delegate() {
                GotoNextBlock();
            });
        }
    }
}
