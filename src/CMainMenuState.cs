/*
 * Runs the main menu as a game state by showing one screen prefab at a time, keeping a stack of
 * earlier screen paths for going back, and turning button and list events into option changes,
 * shop visits, match setup and state changes. On entry it starts a per-frame coroutine that
 * switches between the wallpaper and the main menu depending on whether any seat is taken.
 * ChangeScreen is the single way screens are swapped: it destroys the old screen, builds the new
 * one, fills its bundle slot and records history. Match paths end in RegisterAndStartMatch, which
 * registers a room only for networked matches and then changes to a lobby state. OnExitState
 * undoes what OnEnterState set up.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

public class CMainMenuState : CBaseGameState
{
    /// <summary>
    /// The only live screen instance; ChangeScreen, Back, RegisterAndStartMatch and OnExitState
    /// destroy it before it is replaced or dropped.
    /// </summary>
    private GameObject m_currentScreen;
    /// <summary>
    /// Paths of earlier screens, pushed by a caching ChangeScreen and popped by Back; cleared on
    /// seat reset and on state exit.
    /// </summary>
    private Stack<string> m_screenHistory = new Stack<string>();
    /// <summary>
    /// Set true by CreateNewMatch and false by local play and the tutorial button;
    /// RegisterAndStartMatch reads it to decide whether to register a room.
    /// </summary>
    private bool m_nextMatchIsNetworked = false;

    private static string m_wallpaperPrefabPath = "Splashs/DungeonLandPresentation";
    private static string m_mainMenuPrefabPath = "MainMenu";
    private static string m_gameOptionMenuPrefabPath = "GameOptions";
    private static string m_playOptionsPrefabPath = "PlayOptions";
    private static string m_chooseDifficultyLevelPrefabPath = "DifficultyOptions";
    private static string m_chooseBlockPrefabPath = "BlockOptions";
    private static string m_serverListPrefabPath = "ServerList";
    /// <summary>
    /// Static, so it is shared by every instance; empty means no screen is loaded, which
    /// CheckSomeoneSeat treats as needing one.
    /// </summary>
    private static string m_currentScreenPrefabPath = string.Empty;

    /// <summary>
    /// Public and static, so it can be replaced from outside; here only RegisterAndStartMatch uses
    /// it.
    /// </summary>
    public static IRoomProvider s_roomProvider = new CUnityRoomProvider();

    private CWidget m_diffcultyOverlay;
    private CItemShopController m_itemController;
    /// <summary>
    /// While true, the navigation handlers ignore their buttons.
    /// </summary>
    private bool m_tryingConnect;
    /// <summary>
    /// Set by the disconnect callback and consumed on the next OnEnterState, which shows the
    /// message once and clears it.
    /// </summary>
    private bool m_showDisconectedMsg;

    void Start()
    {
        // Only flags the message, and only when this client was not the server on its last
        // connection and the disconnect was not on purpose; the dialog waits until this state is
        // entered.
        BackEndEvents.OnDisconnectedFromServer.Register(reason =>
        {
            CNetworkController networkController = CNetworkController.GetInstance();
            if (!networkController.WasServerOnLastConnection() && !networkController.WasLastDisconectionOnPurpose())
            {
                m_showDisconectedMsg = true;
            }
        });
    }

    public override void OnEnterState(CBaseGameState p_oldState)
    {
        CMixDirector.LoadMainSnapshot("Main Menu");
        CMouseCursor.GetInstance().ShowCursor(true);

        // Started by name so OnExitState can stop it with the same string.
        StartCoroutine("CheckSomeoneSeat");

        CMatchController.GetInstance().ResetToDefaultMatch();

        CPartyController.GetInstance().OpenToolbar(null);

        // Paired with the Unregister call in OnExitState.
        BackEndEvents.LastGameSeatTryReset.Register(OnLastGameSeatTryReset);

        // Reads config.ini beside the executing assembly; because of the break, the first
        // IPAddress= line wins, and everything after the prefix is used as is, with no trimming.
        foreach (string line in File.ReadAllLines(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "config.ini")))
        {
            if (line.StartsWith("IPAddress="))
            {
                MasterServer.ipAddress = line.Substring("IPAddress=".Length);
                break;
            }
        }

        if (m_showDisconectedMsg)
        {
            m_showDisconectedMsg = false;

            // The first local player's profile owns the dialog.
            CGameSeat seat = CGameController.GetInstance().GetFirstLocalPlayer();
            CDialogsService.GetInstance().ShowMessageDialog(seat.Profile, "ServerDisconnected");
        }
    }

    /// <summary>
    /// Loops once per frame: with no seat taken it forces the wallpaper, and once someone sits it
    /// replaces the wallpaper (or no screen) with the main menu. Other screens are left alone while
    /// a seat is taken. Because ChangeScreen caches, the wallpaper path is pushed onto the history
    /// when the main menu replaces it.
    /// </summary>
    IEnumerator CheckSomeoneSeat()
    {
        while (true)
        {
            bool nullScreen = string.IsNullOrEmpty(m_currentScreenPrefabPath);

            if (!CGameController.GetInstance().HasSomeoneSeat())
            {
                if (nullScreen || m_currentScreenPrefabPath != m_wallpaperPrefabPath)
                {
                    ChangeScreen(m_wallpaperPrefabPath);
                }
            }
            else if (nullScreen || m_currentScreenPrefabPath == m_wallpaperPrefabPath)
            {
                ChangeScreen(m_mainMenuPrefabPath);
            }

            yield return null;
        }
    }

    public void OnLastGameSeatTryReset(CGameSeat seat, EDeactivationReason reason)
    {
        // The cached ChangeScreen pushes the current path first, so the Clear after it is what
        // leaves the history empty.
        ChangeScreen(m_wallpaperPrefabPath);
        m_screenHistory.Clear();
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        // Stopped first; otherwise the next frame would rebuild a screen after it was destroyed.
        StopCoroutine("CheckSomeoneSeat");

        GameObject.Destroy(m_currentScreen);

        CPartyController.GetInstance().RemoveTop();

        BackEndEvents.LastGameSeatTryReset.Unregister(OnLastGameSeatTryReset);

        m_screenHistory.Clear();
        // Emptying the path makes the coroutine load a screen on the very next frame after the
        // state is entered again.
        m_currentScreenPrefabPath = string.Empty;
        m_currentScreen = null;
    }

    protected void CButtonEvent_playOptions(CButtonEvent e)
    {
        if (!m_tryingConnect)
        {
            ChangeScreen(m_playOptionsPrefabPath);
        }
    }

    protected void CButtonEvent_gameOptions(CButtonEvent e)
    {
        if (!m_tryingConnect)
        {
            ChangeScreen(m_gameOptionMenuPrefabPath);

            // After the screen is built, the tagged lists are seeded from current option values;
            // the language list is rebuilt from culture names, and IndexOf gives -1 if the current
            // culture name is not among them.
            m_currentScreen.GetComponent<CWidget>().ExecuteOnTagged<CTextList>("musicVolumeCount", tl => tl.m_initialSelection = CGameOptionController.MusicVolume);
            m_currentScreen.GetComponent<CWidget>().ExecuteOnTagged<CTextList>("tlLanguage", tl =>
            {
                tl.m_texts = CRosettaStone.PossibleCultures.Select(culture => culture.Name).ToList();
                tl.CurrentSelection = tl.m_texts.IndexOf(CGameOptionController.Culture.Name);
            });
            m_currentScreen.GetComponent<CWidget>().ExecuteOnTagged<CTextList>("fxVolumeCount", tl => tl.CurrentSelection = CGameOptionController.FxVolume);
        }
    }

    protected void CButtonEvent_back(CButtonEvent e)
    {
        if (!m_tryingConnect)
        {
            Back();
        }
    }

    protected void CButtonEvent_btnShowStarsTutorial(CButtonEvent e)
    {
        m_nextMatchIsNetworked = false;
        CDialogsService.GetInstance().ShowCustomConfirmationDialog(e.m_cursor.LastActionProfile, "StarsTutorial", ECursorType.ALL_INPUTS, EInterfaceSound.CLICK_SMALL);
    }

    protected void CButtonEvent_playLocal(CButtonEvent e)
    {
        m_nextMatchIsNetworked = false;

        if (!m_tryingConnect)
        {
            ChangeScreen(m_chooseBlockPrefabPath);

            // Every active profile that had not seen the tutorial is marked as seen, and the
            // dialog is shown once if at least one was marked.
            IEnumerable<IProfile> profiles = CProfileController.GetInstance().GetAllActiveProfiles();
            bool show = false;
            foreach (IProfile iter in profiles)
            {
                if (!iter.SeenStarsTutorial)
                {
                    // The chained assignment sets the profile flag and show to true together.
                    show = iter.SeenStarsTutorial = true;
                }
            }

            if (show)
            {
                CDialogsService.GetInstance().ShowCustomConfirmationDialog(null, "StarsTutorial", ECursorType.ALL_INPUTS, EInterfaceSound.CLICK_SMALL);
            }
        }
    }

    protected void CButtonEvent_quit(CButtonEvent e)
    {
        Application.Quit();
    }

    protected void CButtonEvent_playak(CButtonEvent e)
    {
        TryPlay(EPlayThru.ARCANE_KINGDOM, e);
    }

    protected void CButtonEvent_playck(CButtonEvent e)
    {
        TryPlay(EPlayThru.CANNIBAL_KINGDOM, e);
    }

    protected void CButtonEvent_playdmt(CButtonEvent e)
    {
        TryPlay(EPlayThru.DMT, e);
    }

    /// <summary>
    /// Contains compares through CPlayThru equality. A playable choice sets the match playthru; the
    /// infinite dungeon goes straight to the lobby in infinity mode, and any other opens the
    /// difficulty overlay. A choice that is not playable opens the item shop on that playthru's
    /// passport page instead.
    /// </summary>
    private void TryPlay(EPlayThru playthru, CButtonEvent e)
    {
        CPlayThru playthruObject = new CPlayThru(playthru);
        if (CPlayThru.GetAllPlayablePlaythrus().Contains(playthruObject))
        {
            CMatchController.GetInstance().PlayThru = playthruObject.GetPlayThruType();
            if (playthruObject.Equals(CPlayThru.INFINITE_DUNGEON))
            {
                CMatchController.GetInstance().PlayMode = EPlayMode.INFINITY_MODE;
                RegisterAndStartMatch(false);
            }
            else
            {
                OpenDifficultyOverlay();
            }
        }
        else
        {
            m_itemController = CItemShopController.Open(null, e.m_cursor.LastActionProfile);
            m_itemController.GoToPassports(playthruObject);
        }
    }

    protected void CButtonEvent_createInfinite(CButtonEvent e)
    {
        TryPlay(EPlayThru.INFINITE_DUNGEON, e);
    }

    /// <summary>
    /// The overlay is instantiated apart from m_currentScreen, so ChangeScreen never destroys it;
    /// CloseDifficultyPopUp does. Registering this state as listener routes the overlay's buttons
    /// here. The difficulty list is filled from adventure-mode settings, and its selection index is
    /// taken straight from the current difficulty Level.
    /// </summary>
    private void OpenDifficultyOverlay()
    {
        GameObject prefabPanel = (GameObject)Resources.Load(m_chooseDifficultyLevelPrefabPath);
        GameObject GUIObject = (GameObject)GameObject.Instantiate(prefabPanel);
        m_diffcultyOverlay = GUIObject.GetComponentInChildren<CWidget>();
        m_diffcultyOverlay.AddEventListener(this);

        CWidgetDrawer.PromoteWidgetToTopLayer(m_diffcultyOverlay);
        CInterfaceCursorProvider.CreateCursor(m_diffcultyOverlay);

        m_diffcultyOverlay.ExecuteOnTagged<CLabel>("lblDestination", w => { w.TextCode = CMatchController.GetInstance().PlayThru.ToString(); });
        m_diffcultyOverlay.ExecuteOnTagged<CTextList>("tlDifficulty", w =>
        {
            w.ClearList();
            IList<IDifficultData> allDifficulties = CDifficultySettings.GetInstance().GetAllDifficulties(EPlayMode.ADVENTURE_MODE);
            foreach (IDifficultData difficultyIterator in allDifficulties)
            {
                w.AddToList(difficultyIterator.ToString());
            }

            w.CurrentSelection = CMatchController.GetInstance().DifficultyObject.Level;
        });
        m_diffcultyOverlay.ExecuteOnTagged<CTextList>("challengeCnt", w =>
            {
                w.CurrentSelection = CMatchController.GetInstance().Challenges;
            });
    }

    public void CloseDifficultyPopUp(bool saveData)
    {
        if (saveData && m_diffcultyOverlay != null)
        {
            // Maps the selected index back through the current PlayMode, while the list was filled
            // from adventure mode.
            m_diffcultyOverlay.ExecuteOnTagged<CTextList>("tlDifficulty", w => { CMatchController.GetInstance().DifficultyObject = CDifficultySettings.GetInstance().GetDifficultyData(CMatchController.GetInstance().PlayMode, w.CurrentSelection); });
            m_diffcultyOverlay.ExecuteOnTagged<CTextList>("challengeCnt", w =>
                {
                    CMatchController.GetInstance().Challenges = w.CurrentSelection;
                });
        }

        // Destroyed whether or not the data was saved.
        CWidget.DestroyWidget(m_diffcultyOverlay, true);
    }

    protected void CButtonEvent_btnBackGameSettings(CButtonEvent e)
    {
        // The back button also saves the overlay's selections before closing it.
        CloseDifficultyPopUp(true);
    }

    protected void CButtonEvent_btnConfirmGameSettings(CButtonEvent e)
    {
        CloseDifficultyPopUp(true);

        RegisterAndStartMatch(false);
    }

    protected void CButtonEvent_playOnline(CButtonEvent e)
    {
        ChangeScreen(m_serverListPrefabPath);
    }

    /// <summary>
    /// Destroys the current screen before leaving; a networked match first registers a room built
    /// from the match controller. withDm picks the DM lobby, otherwise the networked lobby.
    /// </summary>
    private void RegisterAndStartMatch(bool withDm)
    {
        GameObject.Destroy(m_currentScreen.gameObject);
        if (m_nextMatchIsNetworked)
        {
            CRoomInfo roomInfo = CMatchController.GetInstance().GetRoomInfo();
			s_roomProvider.RegisterMatch(roomInfo);
        }
        if (withDm)
            CGameState.ChangeState<CDMModeLobbyState>();
        else 
            CGameState.ChangeState<CNetworkedLobbyState>();
    }
	
	protected void CButtonEvent_createNetworked(CButtonEvent e)
    {
        // On a symmetric NAT the player must confirm a warning first; declining does nothing, and
        // confirming creates a public match.
        if (CConnectionTest.ConnectionType == ConnectionTesterStatus.LimitedNATPunchthroughSymmetric)
        {
            var promise = CDialogsService.GetInstance().ShowConfirmationDialog(CGameController.GetInstance().GetFirstLocalPlayer().Profile, "BadConnectionMessage");
            promise.OnSuccess = r =>
            {
                if (promise.Value) CreateNewMatch(false);
            };
        }
        else CreateNewMatch(false);
    }

    protected void CButtonEvent_createPrivateNetworked(CButtonEvent e)
    {
        if (CConnectionTest.ConnectionType == ConnectionTesterStatus.LimitedNATPunchthroughSymmetric)
        {
            var promise = CDialogsService.GetInstance().ShowConfirmationDialog(CGameController.GetInstance().GetFirstLocalPlayer().Profile, "BadConnectionMessage");
            promise.OnSuccess = r =>
            {
                if (promise.Value) CreateNewMatch(true);
            };
        }
        else CreateNewMatch(true);
    }

    private void CreateNewMatch(bool isPrivate)
    {
        // Flagged before the block screen so that a later RegisterAndStartMatch registers the
        // room.
        m_nextMatchIsNetworked = true;
        CMatchController.GetInstance().IsPrivateMatch = isPrivate;
        if (!m_tryingConnect)
        {
            ChangeScreen(m_chooseBlockPrefabPath);
        }
    }

    protected void CButtonEvent_createDm(CButtonEvent e)
    {
        //Set MatchController 
        CMatchController matchCtrl = CMatchController.GetInstance();
        matchCtrl.PlayMode = EPlayMode.DM_MODE;
        matchCtrl.PlayThru = EPlayThru.DM_MODE;

        //promote device to a Dm
        CGameSeat dmSeat = FindBestDMSeat(e.m_cursor.LastActionProfile);
        // When no seat is found, the play mode and playthru set above stay in place.
        if (dmSeat == null)
        {
            Debug.LogError("Cannot Find seat to Promote to DM seat");
            return;
        }
        CGameController gameCtrl = CGameController.GetInstance();
        gameCtrl.PromoteToDm(dmSeat);

        RegisterAndStartMatch(true);
    }

    protected void CButtonEvent_itemShop(CButtonEvent ev)
    {
        m_itemController = CItemShopController.Open(null, ev.m_cursor.LastActionProfile);
    }

    protected void CButtonEvent_btnStoreDLC(CButtonEvent ev)
    {
        m_itemController = CItemShopController.Open(null, ev.m_cursor.LastActionProfile);
        m_itemController.GoToBundle();
    }

    protected void CEventNewIndex_musicVolumeCount(CEventNewIndex newIndexEvent)
    {
        // The list index is stored directly as the volume, then the options are applied.
        CGameOptionController.MusicVolume = newIndexEvent.GetIndex();
        CGameOptionController.Apply();
        newIndexEvent.Skip();
    }

    protected void CEventNewIndex_tlLanguage(CEventNewIndex newIndexEvent)
    {
        CTextList textList = newIndexEvent.GetSender() as CTextList;
        if (textList != null)
        {
            // SelectionName is used as a culture name, matching the names the language list was
            // filled with.
            CGameOptionController.Culture = CultureInfo.GetCultureInfo(textList.SelectionName);
            CGameOptionController.Apply();
            newIndexEvent.Skip();
        }
    }

    protected void CEventNewIndex_fxVolumeCount(CEventNewIndex newIndexEvent)
    {
        CGameOptionController.FxVolume = newIndexEvent.GetIndex();
        CGameOptionController.Apply();
        newIndexEvent.Skip();
    }

    private void ChangeScreen(string prefabPath)
    {
        // Plain screen changes are cached, so the screen being left goes onto the history.
        ChangeScreen(prefabPath, true);
    }

    /// <summary>
    /// Builds the new screen before the path is updated, so a cached change pushes the old path. An
    /// empty old path, as on first load, pushes nothing. The cursor is only created if the prefab
    /// has a widget.
    /// </summary>
    private void ChangeScreen(string prefabPath, bool cache)
    {
        GameObject.Destroy(m_currentScreen);

        GameObject prefab = (GameObject)Resources.Load(prefabPath);
        m_currentScreen = LoadGUIPrefab(prefab);

        CWidget widget = m_currentScreen.GetComponentInChildren<CWidget>();

        GameObject prefabBundleInfo = (GameObject)Resources.Load("BundlePageModel");
        IList<IProfile> profiles = CProfileController.GetInstance().GetAllActiveProfiles();

        // The bundle page uses the first active profile, or null when there is none.
        IProfile p = (profiles != null && profiles.Count > 0) ? profiles[0] : null;

        widget.ExecuteOnTagged("voBundleContent", (CWidget vo) =>
        {
            var container = vo.AddChild((GameObject)GameObject.Instantiate(prefabBundleInfo));
            container.m_isSelectable = false;

            // Falls back to a random purchasable bundle when none is featured; with none
            // purchasable, the container stays empty.
            var bundle = CIGSOffersRepository.GetInstance().ItemBundleRepository.FeaturedBundle;
            if (bundle == null)
            {
                List<IItemBundle> bundleList = CIGSOffersRepository.GetInstance().ItemBundleRepository.GetAllBundles();
                bundleList.RemoveAll(delegate(IItemBundle item) { return !item.IsPurchasable; });
                // The integer Random.Range excludes its upper bound, so three bundles give an
                // index of 0, 1 or 2.
                bundle = (bundleList.Count > 0) ? bundleList[UnityEngine.Random.Range(0, bundleList.Count)] : null;
            }

            if (bundle != null)
            {
                new CBundlePageModel(bundle, p).Apply(container);
            }
        });

        if (widget)
        {
            CInterfaceCursorProvider.CreateCursor(widget);
        }

        if (cache && !string.IsNullOrEmpty(m_currentScreenPrefabPath))
        {
            m_screenHistory.Push(m_currentScreenPrefabPath);
        }

        m_currentScreenPrefabPath = prefabPath;
    }

    protected void CInputInteractEvent(CInputInteractEvent ev)
    {
        if (ev.m_button == EInputButtons.START_BTN)
        {
            // START opens the profile list for a cursor with no profile or with a non-guest
            // profile; guests are ignored.
            if (ev.m_cursor.LastActionProfile == null || !ev.m_cursor.LastActionProfile.IsGuest())
            {
                CPartyController.GetInstance().OpenProfileList(null);
            }
        }
    }

    /// <summary>
    /// Pops with caching off, so the screen being left is dropped rather than pushed back; with an
    /// empty history nothing happens.
    /// </summary>
    private void Back()
    {
        if (m_screenHistory.Count > 0)
        {
            GameObject.Destroy(m_currentScreen);

            Debug.Log("Backei: " + m_screenHistory.Peek());

            ChangeScreen(m_screenHistory.Pop(), false);
        }
    }

    /// <summary>
    /// Searches in three passes: a locally allocated seat holding the given profile, then any
    /// locally allocated seat whose profile uses mouse and keyboard, then the first seat that is
    /// locally allocated or has a profile. Returns null only when every pass fails.
    /// </summary>
    private CGameSeat FindBestDMSeat(IProfile p)
    {
        CGameSeat[] AvailableSeats = CGameController.GetInstance().GetAllGameSeats();

        //game seat for profile given
        foreach (CGameSeat seat in AvailableSeats)
        {
            if (seat.State != ESeatState.LOCAL_ALLOCATED || seat.Profile == null)
                continue;
            if (p == seat.Profile)
                return seat;
        }

		// find a seat with mouse and keyboard
        foreach (CGameSeat seat in AvailableSeats)
        {
            if (seat.State != ESeatState.LOCAL_ALLOCATED || seat.Profile == null)
                continue;
            if (seat.Profile.GetRelatedInput().isMouseKeyboard())
                return seat;
        }

        foreach (CGameSeat seat in AvailableSeats)
        {
            if (seat.State == ESeatState.LOCAL_ALLOCATED || seat.Profile != null)
                return seat;
        }
        return null;
    }
}
