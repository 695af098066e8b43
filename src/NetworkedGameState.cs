/*
 * Runs the in-game part of a networked match: on entry it loads an announce box and an in-game
 * lobby of build-chooser frames, subscribes to back-end player, chat and match events, installs a
 * build selector and starts a per-frame input loop, and on exit it undoes these. When the game
 * controller needs a seat's build, ShowBuildSelector stores a promise for that seat and opens a
 * chooser in a free frame; confirming a build resolves it, and closing the strip or leaving the
 * state fails it. When a player activates, the server swaps the seat's hero for a freshly built
 * one at the same spot; on deactivation the hero is destroyed and the server builds a bot where it
 * stood. CSimpleLobbyHeroEntryAdapter presents a single profile as a local, non-bot lobby entry
 * for those choosers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CNetworkedGameState : CBaseGameState
{
    public GameObject m_gameAnnounceBox;

    /// <summary>
    /// Resources path of the lobby prefab instantiated in OnEnterState.
    /// </summary>
    private static string s_lobbyPrefabPath = "InGameLobby";

    private CGameSeat m_lastSeat;

    /// <summary>
    /// Spacers found under the lobby; slot i of this array pairs with slot i of m_heroesManagers,
    /// and a null manager means that frame is free.
    /// </summary>
    protected CSpacer[] m_frameParent;
    protected ILobbyHeroesManager[] m_heroesManagers;
    /// <summary>
    /// Count of frames currently open; when it falls to zero CloseStrip moves the lobby widget back
    /// to layer 0.
    /// </summary>
    protected int m_framesShown;
    protected GameObject m_inGameLobby;

    private CWidget m_blackScreen;

    /// <summary>
    /// One pending build promise per seat, created in ShowBuildSelector and failed and removed in
    /// CloseStrip or RPCCleanNoBuildSeats.
    /// </summary>
    private Dictionary<CGameSeat, IPromise> m_buildPromises = new Dictionary<CGameSeat, IPromise>();
    /// <summary>
    /// Written by PreDeactivation and read by PosDeactivation, so the bot appears where the
    /// destroyed hero stood only if the Pre handler runs first for that seat.
    /// </summary>
    private Vector3 m_botPos;
    private bool m_paused = false;
    private GameObject m_gameAnnounceBoxObject = null;
    private bool m_beforePauseInputEnabled;
    private IInput m_keyInput;
    /// <summary>
    /// Set when pausing and on an offline unpause; CheckInputs ignores all input until more than
    /// 0.1 s of Time.time has passed since it.
    /// </summary>
    private float m_lastUnpause;

    public override void OnEnterState(CBaseGameState p_oldState)
    {
        m_keyInput = CUnityInput.GetMouseKeyBoard();
        BackEndEvents.LocalPlayerActivated.Register(LocalPlayerActivated);
        BackEndEvents.RemotePlayerActivated.Register(RemotePlayerActivated);
        BackEndEvents.PreRemotePlayerDeactivated.Register(PreDeactivation);
        BackEndEvents.PreLocalPlayerDeactivated.Register(PreDeactivation);
        BackEndEvents.PosRemotePlayerDeactivated.Register(PosDeactivation);
        BackEndEvents.PosLocalPlayerDeactivated.Register(PosDeactivation);
        BackEndEvents.NewChatMessage.Register(NewChatMessage);
        BackEndEvents.ChatOpened.Register(ChatOpened);
        BackEndEvents.ChatForcedClosed.Register(ChatForcedClosed);
        BackEndEvents.EndBlock.Register(BlockEnd);
        BackEndEvents.MatchQuitedOnServer.Register(OnMatchQuit);
        m_gameAnnounceBoxObject = LoadGUIPrefab(m_gameAnnounceBox);
        CWidget widget = m_gameAnnounceBoxObject.GetComponentInChildren<CWidget>();
        // The announce box starts hidden and is only faded in by chat activity.
        widget.FindTagged<CWidget>("announceBox").FadeOut(0);

        var match = CMatchController.GetInstance();
        if (match.IsInMatch() && match.PlayMode == EPlayMode.DM_MODE && CNetwork.IsServer())
        {
            widget.ExecuteOnTagged<CVerticalOrganizer>("mainVO", (x) => x.m_verticalAlign = EVerticalExtendedAlign.Center);
        }

        // The game controller calls ShowBuildSelector when a seat needs a build; OnExitState
        // clears it with null.
        CGameController.GetInstance().SetBuildSelector(ShowBuildSelector);

        GameObject inGameLobbyPrefab = (GameObject)Resources.Load(s_lobbyPrefabPath); // Instantiate an in game lobby that will hold all the in game frames
        m_inGameLobby = (GameObject)GameObject.Instantiate(inGameLobbyPrefab);
        m_frameParent = m_inGameLobby.GetComponentsInChildren<CSpacer>();
        // One manager slot per spacer found, all empty, and every frame is deactivated until
        // BuildChooser fills a slot.
        m_heroesManagers = new ILobbyHeroesManager[m_frameParent.Length];
        m_framesShown = 0;


        foreach (var item in m_frameParent)
        {
            item.Deactivate();
        }

        // Started by name so that OnExitState can stop it with StopCoroutine("CheckInputs").
        StartCoroutine("CheckInputs");

        BackEndEvents.OnPreResetGame.Register(OnPreResetGame);
    }

    public override void OnExitState(CBaseGameState p_nextState)
    {
        StopCoroutine("CheckInputs");
        // Restores the time scale and the HUD if the state is left while paused.
        Pause(false);
        CGameController.GetInstance().SetBuildSelector(null);
        BackEndEvents.LocalPlayerActivated.Unregister(LocalPlayerActivated);
        BackEndEvents.RemotePlayerActivated.Unregister(RemotePlayerActivated);
        BackEndEvents.PreRemotePlayerDeactivated.Unregister(PreDeactivation);
        BackEndEvents.PreLocalPlayerDeactivated.Unregister(PreDeactivation);
        BackEndEvents.PosRemotePlayerDeactivated.Unregister(PosDeactivation);
        BackEndEvents.PosLocalPlayerDeactivated.Unregister(PosDeactivation);
        BackEndEvents.OnPreResetGame.Unregister(OnPreResetGame);
        BackEndEvents.EndBlock.Unregister(BlockEnd);
        BackEndEvents.MatchQuitedOnServer.Unregister(OnMatchQuit);
        BackEndEvents.NewChatMessage.Unregister(NewChatMessage);
        BackEndEvents.ChatOpened.Unregister(ChatOpened);
        BackEndEvents.ChatForcedClosed.Unregister(ChatForcedClosed);
        // Broadcasts RPCCleanNoBuildSeats so every peer fails its pending build promises and
        // closes its choosers.
        FinishNoBuildSeats();
        if (m_gameAnnounceBoxObject != null)
        {
            CWidget.DestroyWidget(m_gameAnnounceBoxObject.GetComponentInChildren<CWidget>(), true);
        }
    }

    /// <summary>
    /// Unpauses before a game reset; the bool argument is not used.
    /// </summary>
    public void OnPreResetGame(bool b)
    {
        Pause(false);
    }

    /// <summary>
    /// Polls every frame while unpaused and outside the 0.1 s window, checking each locally
    /// allocated seat with a profile, including the DM seat, for the chat and start buttons.
    /// </summary>
    private IEnumerator CheckInputs()
    {
        while (true)
        {
            if(!m_paused)
            if (Time.time - m_lastUnpause > 0.1f)
            {
                // Copied into a new list so that adding the DM seat leaves the controller's array
                // untouched.
                List<CGameSeat> allSeats = new List<CGameSeat>(CGameController.GetInstance().GetAllGameSeats());
                allSeats.Add(CGameController.GetInstance().GetDmSeat());

                foreach (CGameSeat seat in allSeats)
                {
                    if (seat.State == ESeatState.LOCAL_ALLOCATED && seat.Profile != null)
                    {
                        // Pairs the seat's own input with the shared mouse and keyboard, so a
                        // keyboard press is seen by each local seat in turn.
                        IInput input = new CUnityInputPair(seat.Profile.GetRelatedInput(), m_keyInput);
                        if (input != null)
                        {
                            if (input.GetButtonDown(EInputButtons.OPEN_INGAME_CHAT) && !CChatController.GetInstance().IsOpen())
                            {
                                CWidget anchor = m_gameAnnounceBoxObject.GetComponentInChildren<CWidget>().FindTagged<CWidget>("chatAnchor");
                                CInterfaceCursorProvider.GetBestCursor( CChatController.GetInstance().OpenIngameChatWindow(anchor), true);
                            }                           
                            // Pause(true) sets m_paused, so the !m_paused test stops a second
                            // local seat from opening another menu in the same frame; seats still
                            // picking a build in a drop-in chooser are skipped.
                            if (input.GetButtonDown(EInputButtons.START_BTN) && !IsDropinIn(seat) && !m_paused)
                            {
                                Pause(true);
                                new CPauseMenuController(seat.Profile, UnpauseControllerCallback, TakeABreakCallback);
                            }
                        }
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Returns true when the seat's profile belongs to any open build chooser, which is how
    /// CheckInputs ignores the start button for drop-in players.
    /// </summary>
    private bool IsDropinIn(CGameSeat seat)
    {
        if (m_heroesManagers == null)
        {
            return false;
        }

        for (int i = 0; i < m_heroesManagers.Length; i++)
        {
            if (m_heroesManagers[i] != null && m_heroesManagers[i].Profiles.Contains(seat.Profile))
            {
                Debug.LogWarning("Ignore for dropIn Pause");
                return true;
            }
        }

        return false;

    }

    private void TakeABreakCallback(IProfile p)
    {
        StartCoroutine(TakeABreakNextFrame(p));
    }

    /// <summary>
    /// Waits one frame, then puts the profile's hero input brain on break if it can be found.
    /// </summary>
    private IEnumerator TakeABreakNextFrame(IProfile p)
    {
        yield return null;
        CHeroInputBrain ib = CUnityUtils.GetInputBrain(p);
        if (ib)
        {
            ib.TakeABreak(true);
        }
    }

    /// <summary>
    /// Unpauses and, when the hero is driven by mouse and keyboard, sets the owner of that gameplay
    /// joystick back to the brain's actor.
    /// </summary>
    private void UnpauseControllerCallback(IProfile p)
    {
        Pause(false);

        CHeroInputBrain brain = CUnityUtils.GetInputBrain(p);
        if (brain)
        {
            CGameplayMouseKeyboard keyboard = brain.GetGameplayJoystick() as CGameplayMouseKeyboard;
            if (keyboard != null)
            {
                keyboard.SetOwner(brain.Actor);
            }
        }
    }

    private void SetInGameHUD(bool p_val)
    {
        if (p_val)
        {
            CWidgetDrawer.EnableType(EWidgetTypeHint.INGAME);
        }
        else
        {
            CWidgetDrawer.DisableType(EWidgetTypeHint.INGAME);
        }

    }

    /// <summary>
    /// Does nothing when the state is unchanged. Offline it freezes or resumes time through
    /// Time.timeScale; while connected only the flag changes, so game time keeps running. Either
    /// way the in-game HUD is hidden while paused and GAME_PAUSE is fired with the new value.
    /// </summary>
    private void Pause(bool val)
    {
        if (m_paused != val)
        {
            if (val)
            {
                m_lastUnpause = Time.time;
            }

            if (!CNetwork.IsConnected())
            {
                if (val)
                {
                    Time.timeScale = 0;
                    m_paused = true;
                }
                else
                {
                    Time.timeScale = 1;
                    m_paused = false;
                    m_lastUnpause = Time.time;
                }
            }
            else
            {
                m_paused = val;
            }
            SetInGameHUD(!val);
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.GAME_PAUSE, val);
        }
    }

    /// <summary>
    /// Connected sessions disconnect; offline play loads the main menu level directly.
    /// </summary>
    private void OnMatchQuit()
    {
        if (CNetwork.IsConnected())
        {
            CNetworkController.GetInstance().Disconnect();
        }
        else
        {
            BackToMainMenu();
        }
    }


    private void BackToMainMenu()
    {
        IFuture future = CGameController.GetInstance().LoadLevel("MainMenu", true, true);
        // The state switches only in the completion callback, so the main menu state starts after
        // the level has loaded.
        future.OnCompletion = (r) =>
        {
            CGameState.ChangeState<CMainMenuState>();
        };
    }

    /// <summary>
    /// Shows the announce box and restarts the 5 s fade timer; while chat is open no timer runs,
    /// and the box stays up until ChatForcedClosed.
    /// </summary>
    private void NewChatMessage(CChatMessage msg)
    {
        CWidget announceBox = m_gameAnnounceBoxObject.GetComponentInChildren<CWidget>().FindTagged<CWidget>("announceBox");
        if (announceBox != null && !announceBox.IsActive)
        {
            announceBox.FadeIn(0.1f);
        }

        // Stopping first means a burst of messages keeps the box up until 5 s after the last one.
        StopCoroutine("FadeOut");
        if (!CChatController.GetInstance().IsOpen())
        {
            StartCoroutine("FadeOut");
        }
    }


    private void ChatOpened(CWidget chatWindow, bool inGame)
    {
        StopCoroutine("FadeOut");
        CWidget announceBox = m_gameAnnounceBoxObject.GetComponentInChildren<CWidget>().FindTagged<CWidget>("announceBox");
        if (!announceBox.IsActive)
        {
            announceBox.FadeIn(0.1f);
        }
    }

    private void ChatForcedClosed(bool inGame)
    {
        StopCoroutine("FadeOut");
        StartCoroutine("FadeOut");
    }

    /// <summary>
    /// Hides the announce box 5 s after the most recent restart of this coroutine.
    /// </summary>
    private IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(5f);
        if (m_gameAnnounceBoxObject != null)
        {
            m_gameAnnounceBoxObject.GetComponentInChildren<CWidget>().FindTagged<CWidget>("announceBox").FadeOut(0.1f);
        }
    }

    /// <summary>
    /// In DM mode only the DM seat's gameplay info is reset at the end of a block; otherwise every
    /// player seat's is.
    /// </summary>
    private void BlockEnd(int blockNum)
    {
        if (CMatchController.GetInstance().PlayMode == EPlayMode.DM_MODE)
        {
            CGameSeat DmSeat = CGameController.GetInstance().GetDmSeat();
            DmSeat.ResetGameplayInfo();
        }
        else
        {
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
            for (int i = 0; i < seats.Length; i++)
            {
                seats[i].ResetGameplayInfo();
            }
        }
    }

    private void FinishNoBuildSeats()
    {
        CNetwork.Call("RPCCleanNoBuildSeats", this, RPCMode.All);
    }

    /// <summary>
    /// Fails every pending build promise, empties the dictionary, and finishes and clears every
    /// open heroes manager.
    /// </summary>
    [CriticalRPC]
    protected void RPCCleanNoBuildSeats()
    {
        foreach (var item in m_buildPromises)
        {
            if (item.Value != null)
            {
                item.Value.Trigger(new CAsyncErrorObject());
            }
        }

        m_buildPromises.Clear();

        for (int i = 0; i < m_heroesManagers.Length; i++)
        {
            if (m_heroesManagers[i] != null)
            {
                m_heroesManagers[i].Finish();
                m_heroesManagers[i] = null;
            }
        }
    }

    /// <summary>
    /// Asks the server to run RPCDropin for this seat's current hero and server position.
    /// </summary>
    private void Dropin(CHeroActor toSubstitute, CGameSeat seat)
    {
        CNetwork.Call__ServerUseOnly("RPCDropin", this, seat.Player, toSubstitute, seat.ServerPos);
    }

    /// <summary>
    /// The seat value is used as an index into GetAllGameSeats, so callers passing a ServerPos rely
    /// on it matching that seat's index; -1 is ignored.
    /// </summary>
    [CriticalRPC]
    public void NewHeroRPC(int seat, CHeroActor actor)
    {
        if (seat != -1)
        {
            CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
            CGameSeat theSeat = seats[seat];
            
            theSeat.GameplayInfo.Hero = actor;
        }
    }

    /// <summary>
    /// Finds the seat whose ServerPos matches, announces the old hero's logout to all peers,
    /// destroys it and builds the seat's build in its place with the seat's profile and an active
    /// input brain, then tells the server about the new hero.
    /// </summary>
    [CriticalRPC]
    protected void RPCDropin(CHeroActor toSubstitute, int seatPos)
    {
        // The position is read before the hero is destroyed, since the replacement is built there.
        Vector3 botPos = toSubstitute.transform.position;
        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
        CGameSeat seat = null;
        foreach (CGameSeat item in seats)
        {
            if (item.ServerPos == seatPos)
            {
                seat = item;
                break;
            }
        }

        CNetwork.Call("RPCLogoutEvent", this, RPCMode.All, toSubstitute);

        CNetwork.Destroy(toSubstitute.gameObject);
        //Summon the character.
        GameObject creaturePrefab = seat.BuildDefinition.Build(botPos, true);
        CHeroActor replacementActor = creaturePrefab.GetComponent<CHeroActor>();
        replacementActor.GetComponent<CHeroInputBrain>().SetProfile(seat.Profile);
        replacementActor.GetComponent<CHeroInputBrain>().TakeABreak(false);
        replacementActor.GetComponent<CHeroInputBrain>().enabled = true;

        seat.GameplayInfo.Hero = replacementActor;
        seat.GameplayInfo.Hero.GetComponent<CHeroEffectEngine>().SetPlayerRingColor(seat.SeatColor);

        CNetwork.Call("NewHeroRPC", this, RPCMode.Server, seatPos, replacementActor);
    }

    [CriticalRPC]
    protected void RPCLogoutEvent(CHeroActor hero)
    {
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.PLAYER_LOGOUT, hero);
    }

    /// <summary>
    /// Replaces any earlier promise for the same seat; the returned future resolves with the chosen
    /// build definition.
    /// </summary>
    protected CTypedFuture<CCharacterBuildDefinition> ShowBuildSelector(CGameSeat p_seat)
    {
        m_buildPromises[p_seat] = CAsyncController.GetInstance().StartInfinityAsync();
        BuildChooser(p_seat);
        return new CTypedFuture<CCharacterBuildDefinition>(m_buildPromises[p_seat].GetFuture());
    }

    protected void BuildChooser(CGameSeat p_seat)
    {
        // With no free frame the method returns without a chooser, and the seat's promise stays
        // pending until RPCCleanNoBuildSeats.
        int index = FindFreeIndex();

        if (index == -1)
        {
            return;
        }

        CWidgetDrawer.PromoteWidgetToTopLayer(m_inGameLobby.GetComponentInChildren<CWidget>());

        CSimpleLobbyHeroEntryAdapter fakeSeat = new CSimpleLobbyHeroEntryAdapter(p_seat.Profile);

        m_heroesManagers[index] = CLobbyHeroesManagerFactory.CreatePlayersInGameHM(m_frameParent[index], fakeSeat);
        m_heroesManagers[index].Widget.transform.parent = m_frameParent[index].transform;
        m_heroesManagers[index].Widget.transform.localPosition = Vector3.zero;
        // When the adapter is Ready, a build change commits: it resolves the promise, marks the
        // seat ready and closes the strip. Otherwise it only updates the adapter's build and
        // previews the model in the chooser.
        m_heroesManagers[index].OnChangeBuild = (model, pos) =>
        {
            if (fakeSeat.Ready)
            {
                fakeSeat.BuildDefinition = model.Build;
                m_buildPromises[p_seat].Trigger(new CAsyncObjectResponse(model.Build));
                p_seat.Ready = true;
                CloseStrip(p_seat, index);
            }
            else
            {
                fakeSeat.BuildDefinition = model.Build;
                if (m_heroesManagers[index] != null)
                {
                    m_heroesManagers[index].ChangeModel(0, model);
                }
            }
        };

        // Quitting the seat or the profile closes the strip, which fails the seat's promise.
        m_heroesManagers[index].SeatQuited = (o) => CloseStrip(p_seat, index);
        m_heroesManagers[index].OnProfileQuited = (o) => CloseStrip(p_seat, index);

        m_heroesManagers[index].Init();
        m_frameParent[index].Activate();
        m_framesShown++;

        UpdateViewport();
    }

    /// <summary>
    /// The null check makes a repeated close of the same slot harmless; otherwise it finishes the
    /// manager, hides the frame, fails and removes the seat's promise and updates the frame count
    /// and priorities.
    /// </summary>
    public void CloseStrip(CGameSeat p_seat, int index)
    {
        if(m_heroesManagers[index] == null)
        {
            return;
        }

        m_heroesManagers[index].Finish();
        m_heroesManagers[index] = null;
        m_frameParent[index].Deactivate();
        m_buildPromises[p_seat].Trigger(new CAsyncErrorObject());
        m_buildPromises.Remove(p_seat);
        m_framesShown--;

        if (m_framesShown <= 0)
        {
            CWidgetDrawer.ChangeWidgetLayer(m_inGameLobby.GetComponentInChildren<CWidget>(), 0);
        }

        UpdateViewport();
    }

    /// <summary>
    /// Gives frames with children descending priorities from 10 in spacer order and empty ones 0;
    /// for example, with the first and third of three frames filled, the priorities are 10, 0 and
    /// 9.
    /// </summary>
    protected void UpdateViewport()
    {
        int dropimput = 10;
        foreach (CWidget widget in m_frameParent)
        {
            if (widget.ChildsCount != 0)
            {
                widget.PriorityFloat = dropimput--;
            }
            else
            {
                widget.PriorityFloat = 0;
            }
        }
    }

    /// <summary>
    /// Returns the first empty manager slot, or -1 when every slot is taken.
    /// </summary>
    protected int FindFreeIndex()
    {
        for (int i = 0; i < m_heroesManagers.Length; i++)
        {
            if (m_heroesManagers[i] == null)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// The server performs the drop-in directly; on other peers this event does nothing here.
    /// </summary>
    private void LocalPlayerActivated(CGameSeat seat)
    {
        if (CNetwork.IsServer())
        {
            RPCDropin(seat.GameplayInfo.Hero, seat.ServerPos);
        }
    }

    private void RemotePlayerActivated(CGameSeat seat)
    {
        Dropin(seat.GameplayInfo.Hero, seat);
    }

    /// <summary>
    /// Game restarts are skipped. Otherwise a dead hero costs one ticket, its position is saved for
    /// PosDeactivation, and it is destroyed over the network.
    /// </summary>
    private void PreDeactivation(CGameSeat s, EDeactivationReason reason)
    {
        if (reason == EDeactivationReason.GAME_RESTARTED)
        {
            return; //Consider as dead to rematch and to end game
        }
        //Destroy Hero
        CHeroActor actor = s.GameplayInfo.Hero;
        if (actor != null)
        {
            if (actor.IsDead())
            {
                //If you are dead, and this match counts tickets, you are going to lose one
                CGameDirector.GetInstance().GetPartySystem().SpendTicket(null, 1);
            }
            m_botPos = actor.transform.position;
            CNetwork.Destroy(actor.gameObject);
        }
    }

    private void PosDeactivation(CGameSeat seat, EDeactivationReason reason)
    {
        if (reason == EDeactivationReason.GAME_RESTARTED)
        {
            return; //Consider as dead to rematch and to end game
        }

        // If PreDeactivation found no hero, m_botPos still holds the previous saved position.
        if(CNetwork.IsServer())
        {
            //Create Bot
            GameObject botHero = seat.BuildDefinition.Build(m_botPos, true);
            botHero.GetComponent<CHeroInputBrain>().TakeABreak(true);
            seat.GameplayInfo.Hero = botHero.GetComponent<CHeroActor>();
        }
    }
}

/// <summary>
/// Wraps one profile as a lobby entry that reports itself as local, owned, not a bot, at position 0
/// and coloured blue; only Profile, BuildDefinition and Ready hold state.
/// </summary>
public class CSimpleLobbyHeroEntryAdapter : ILobbyHeroEntry
{
    private IProfile m_profile;
    private CCharacterBuildDefinition m_build;

    /// <summary>
    /// Throws on a null profile; the starting build is the last build set on the current loadout of
    /// the profile's CCharacterClass.Mage.Fire collection.
    /// </summary>
    public CSimpleLobbyHeroEntryAdapter(IProfile profile)
    {
        if(profile == null)
        {
            throw new UnityException(this.GetType().ToString() + " can't handle with null profiles"); 
        }

        m_profile = profile;
        m_build = profile.LoadoutColection(CCharacterClass.Mage.Fire).CurrentLoadout.LastSettedBuild;
    }

    /// <summary>
    /// Builds one adapter per profile in the same order, so a null profile anywhere makes the
    /// constructor throw.
    /// </summary>
    public static CSimpleLobbyHeroEntryAdapter[] BatchConvert(params IProfile[] profiles)
    {
        CSimpleLobbyHeroEntryAdapter[] adapters = new CSimpleLobbyHeroEntryAdapter[profiles.Length];

        for (int i = 0; i < adapters.Length; i++)
        {
            adapters[i] = new CSimpleLobbyHeroEntryAdapter(profiles[i]);
        }

        return adapters;
    }

    public int ServerPos
    {
        get { return 0; }
    }

    public IProfile Profile
    {
        get
        {
            return m_profile;
        }

        set
        {
            m_profile = value;
        }
    }

    public CCharacterBuildDefinition BuildDefinition
    {
        get
        {
            return m_build;
        }

        set
        {
            m_build = value;
        }
    }

    /// <summary>
    /// Starts false; BuildChooser reads it to decide whether a build change commits or only
    /// previews.
    /// </summary>
    public bool Ready { get; set; }

    public bool IsMine
    {
        get { return true; }
    }

    public bool IsBot
    {
        get { return false; }
    }

    public int BotPosition
    {
        get { return 0; }
        // The setter discards its value, so BotPosition stays 0.
        set { }
    }

    public bool IsLocalPlayer
    {
        get { return true; }
    }

    public Color EntryColor
    {
        get { return Color.blue; }
    }
}
