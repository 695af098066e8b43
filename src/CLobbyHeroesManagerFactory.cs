/*
 * Builds managers that turn menu input on player frames into build models and report them through
 * OnChangeBuild. CLobbyHeroesManager keeps three CFrameInfo slots indexed by each seat's ServerPos
 * and pulls seats from the SeatFeed delegate on demand. It routes widget events to the owning slot
 * through OnFrame, then re-emits that slot's model with its position. CDropInStrip wraps a single
 * instantiated playerFrame for one seat and reports position 0. Callers assign the callback
 * properties, then call Init, and call Finish to unregister backend events.
 */
using System;
using System.Linq;

using UnityEngine;



public static class CLobbyHeroesManagerFactory
{
    /// <summary>
    /// The lobby and deathmatch variants differ only in the isDm flag, which makes ChangeModel
    /// toggle the btnBotList widgets; the feed converts the game controller's server-ordered seats
    /// anew on every call.
    /// </summary>
    public static ILobbyHeroesManager CreatePlayersLobbyHM(CWidget lobby)
    {
        return new CLobbyHeroesManager(lobby, () => CGameSeatHeroEntryAdapter.BatchConvert(CGameController.GetInstance().GetServerOrderedGameSeats()), false);
    }

    public static ILobbyHeroesManager CreatePlayersDMHM(CWidget lobby)
    {
        return new CLobbyHeroesManager(lobby, () => CGameSeatHeroEntryAdapter.BatchConvert(CGameController.GetInstance().GetServerOrderedGameSeats()), true);
    }

    /// <summary>
    /// Returns a strip for a single seat; fakeSeat supplies its profile, starting class position
    /// and ready state.
    /// </summary>
    public static ILobbyHeroesManager CreatePlayersInGameHM(CWidget parentWidget, ILobbyHeroEntry fakeSeat)
    {
        return new CDropInStrip(parentWidget, fakeSeat);
    }

    /// <summary>
    /// Single-frame manager: every handler acts on m_frame directly with no widget lookup, and
    /// every model it emits carries position 0.
    /// </summary>
    private class CDropInStrip : ILobbyHeroesManager
    {
        private CWidget m_widget;
        private CFrameInfo m_frame;

        /// <summary>
        /// Instantiates a fresh copy of the playerFrame resource under parentWidget and registers
        /// this object as a listener on it; m_frame stays null until Init.
        /// </summary>
        public CDropInStrip(CWidget parentWidget, ILobbyHeroEntry fakeSeat)
        {
            var go = (GameObject)Resources.Load("playerFrame");
            m_widget = parentWidget.AddChild((GameObject)UnityEngine.Object.Instantiate(go));
            FakeSeat = fakeSeat;
            m_widget.AddEventListener(this);
        }


        private ILobbyHeroEntry FakeSeat { get; set; }

        public CWidget Widget { get { return m_widget; } }

        public IProfile[] Profiles { get { return new IProfile[] { FakeSeat.Profile }; } }

        public Action<CPlayerFrameModel, int> OnChangeBuild { private get; set; }

        public Action<ILobbyHeroEntry> SeatQuited { private get; set; }

        public Action<ILobbyHeroEntry> OnProfileQuited { private get; set; }

        /// <summary>
        /// OnChangeBuild must be assigned first, because the closing OnChangeModelWrapper call
        /// invokes it without a null check; the frame's class starts from FakeSeat.ServerPos and
        /// its build is written back to the seat.
        /// </summary>
        public void Init()
        {
            m_frame = new CFrameInfo(FakeSeat.Profile, m_widget.GetComponentInChildren<CMenuBuildController>(), true);
            m_frame.CurrentClass = FakeSeat.ServerPos;
            FakeSeat.BuildDefinition = m_frame.GetBuild();
            OnChangeModelWrapper();

            BackEndEvents.PreLocalPlayerDeactivated.Register(LocalPlayerDeactivated);

        }

        /// <summary>
        /// Destroys the strip's widget through its parent, so the instance cannot be drawn or used
        /// after this call.
        /// </summary>
        public void Finish()
        {
            BackEndEvents.PreLocalPlayerDeactivated.Unregister(LocalPlayerDeactivated);
            m_widget.Parent.DestroyChild(m_widget);
        }

        /// <summary>
        /// Only a seat whose profile equals this strip's profile triggers OnProfileQuited, and a
        /// strip with no profile never does; OnProfileQuited is called unchecked, so it must be
        /// set.
        /// </summary>
        private void LocalPlayerDeactivated(CGameSeat seat, EDeactivationReason reason)
        {
            Debug.Log("Deactivated " + (seat.Profile != null ? seat.Profile.ProfileName() : "Null") + " check on strip of profile " + (FakeSeat.Profile != null ? FakeSeat.Profile.ProfileName() : "Null"));
            if (FakeSeat.Profile != null && FakeSeat.Profile.Equals(seat.Profile))
            {
                OnProfileQuited(FakeSeat);
            }
        }

        private void CButtonEvent_btnWeapon(CButtonEvent ev)
        {
            m_frame.OpenItemTabs(EEquipmentType.WEAPON);
        }

        private void CButtonEvent_btnArmor(CButtonEvent ev)
        {
            m_frame.OpenItemTabs(EEquipmentType.ARMOR);
        }

        private void CButtonEvent_btnHat(CButtonEvent ev)
        {
            m_frame.OpenItemTabs(EEquipmentType.HELMET);
        }

        private void CButtonEvent_btnPotion(CButtonEvent ev)
        {
            m_frame.OpenItemTabs(EEquipmentType.SUPER);
        }

        private void CButtonEvent_btnChangeClass(CButtonEvent ev)
        {
            m_frame.OpenClassSelection();
        }

        /// <summary>
        /// Equips the item held by the pressed button's CItemButtonInfo, returns the frame to its
        /// main face, then emits the new build.
        /// </summary>
        private void CButtonEvent_btnChangeItem(CButtonEvent ev)
        {
            m_frame.SetItem(ev.GetSender().GetComponent<CItemButtonInfo>().Item);
            m_frame.BackToMainFace();
            OnChangeModelWrapper();
        }

        /// <summary>
        /// Reacts to selection rather than a click: it calls UpdateSelectedItem and emits the
        /// build, ignoring senders without CItemButtonInfo.
        /// </summary>
        protected void CSelectedWidgetEvent_btnChangeItem(CSelectedWidgetEvent e)
        {
            CItemButtonInfo ibi = e.GetSender().GetComponent<CItemButtonInfo>();
            if (ibi != null)
            {
                m_frame.UpdateSelectedItem(ibi.Item);
                OnChangeModelWrapper();
            }
        }

        private void CButtonEvent_btnArmorEnchant(CButtonEvent ev)
        {
            m_frame.OpenEnchantSelection(EEquipmentType.ARMOR);
            ev.Skip();
        }

        private void CButtonEvent_btnWeaponEnchant(CButtonEvent ev)
        {
            m_frame.OpenEnchantSelection(EEquipmentType.WEAPON);
            ev.Skip();
        }

        /// <summary>
        /// HotKeyA reports whether it changed the frame, and the build is emitted only when it
        /// returns true.
        /// </summary>
        private void CButtonEvent_changeEnchant(CButtonEvent ev)
        {
            if (m_frame.HotKeyA(ev.GetSender()))
            {
                OnChangeModelWrapper();
            }
            ev.Skip();
        }

        private void CButtonEvent_changeColors(CButtonEvent ev)
        {
            m_frame.OpenColorSelection();
            ev.Skip();
        }

        private void CEventNewIndex_MainColorSelection(CEventNewIndex ev)
        {
            m_frame.UpdateMainColor();
            OnChangeModelWrapper();
            ev.Skip();
        }

        private void CEventNewIndex_SecondaryColorSelection(CEventNewIndex ev)
        {
            m_frame.UpdateSecondaryColor();
            OnChangeModelWrapper();
            ev.Skip();
        }

        private void CEventNewIndex_DetailColorSelection(CEventNewIndex ev)
        {
            m_frame.UpdateDetailColor();
            OnChangeModelWrapper();
            ev.Skip();
        }

        private void CEventPrevious_buildList(CEventPrevious e)
        {
            ChangeClass(-1);
            e.Skip();
        }

        protected void CEventNext_buildList(CEventNext e)
        {
            ChangeClass(1);
            e.Skip();
        }

        private void CEventPrevious_listSubClass(CEventPrevious e)
        {
            ChangeSubClass(-1);
            e.Skip();
        }

        protected void CEventNext_listSubClass(CEventNext e)
        {
            ChangeSubClass(1);
            e.Skip();
        }

        protected void ChangeClass(int direction)
        {
            if (direction > 0)
            {
                m_frame.NextClass();
            }
            else
            {
                m_frame.PreviousClass();
            }
            OnChangeModelWrapper();
        }

        /// <summary>
        /// Subclass stepping takes the seat's profile, unlike class stepping; any positive
        /// direction steps forward, and zero or negative steps back.
        /// </summary>
        protected void ChangeSubClass(int direction)
        {
            if (direction > 0)
            {
                m_frame.NextSubClass(FakeSeat.Profile);
            }
            else
            {
                m_frame.PreviousSubClass(FakeSeat.Profile);
            }
            OnChangeModelWrapper();
        }

        /// <summary>
        /// Any nonzero ready value marks the seat ready, and the new flag goes out in the emitted
        /// model.
        /// </summary>
        protected void CButtonEvent_Ready(CButtonEvent e, int ready)
        {

            FakeSeat.Ready = ready != 0;

            OnChangeModelWrapper();
        }

        /// <summary>
        /// SeatQuited is invoked unchecked, so it must be set before a quit button fires.
        /// </summary>
        protected void CButtonEvent_quit(CButtonEvent ev)
        {
            SeatQuited(FakeSeat);
            OnChangeModelWrapper();

        }

        private void CButtonEvent_btnHotKeyA(CButtonEvent ev)
        {
            if (m_frame.HotKeyA(ev.GetSender()))
            {
                OnChangeModelWrapper();
            }
        }

        private void CButtonEvent_btnHotKeyB(CButtonEvent ev)
        {
            if (m_frame.HotKeyB(ev.GetSender()))
            {
                OnChangeModelWrapper();
            }

        }



        /// <summary>
        /// Copies the frame's current build into FakeSeat, then hands OnChangeBuild a model of the
        /// seat's colour, build, profile, ready and bot flags at position 0.
        /// </summary>
        private void OnChangeModelWrapper()
        {
            if (FakeSeat != null)
            {
                FakeSeat.BuildDefinition = m_frame.GetBuild();
                OnChangeBuild(new CPlayerFrameModel(FakeSeat.EntryColor, FakeSeat.BuildDefinition, FakeSeat.Profile, FakeSeat.Ready, FakeSeat.IsBot), 0);
            }
        }

        public void ChangeModel(int pos, string sModel)
        {
            CPlayerFrameModel nlModel = Newtonsoft.Json.JsonConvert.DeserializeObject<CPlayerFrameModel>(sModel);
            ChangeModel(pos, nlModel);
        }


        /// <summary>
        /// pos is not used. For a human seat owned here that is not ready, a ready face drops back
        /// to the player face, and an empty or bot face opens class selection; any other seat shows
        /// the face carried by the model.
        /// </summary>
        public void ChangeModel(int pos, CPlayerFrameModel model)
        {
            m_frame.SetModel(model);

            if (FakeSeat.IsMine && !FakeSeat.IsBot && !FakeSeat.Ready)
            {
                switch (m_frame.Face)
                {
                    case ELobbyFrameState.READY_FACE_ID:
                        m_frame.ChangeState(ELobbyFrameState.PLAYER_FACE_ID);
                        break;
                    case ELobbyFrameState.EMPTY_FACE_ID:
                    case ELobbyFrameState.BOT_FACE_ID:
                        m_frame.OpenClassSelection();
                        break;
                }
            }
            else
            {
                m_frame.ChangeState(model.Face);
            }
        }

        /// <summary>
        /// Left empty, as are Refresh and SendMyFrames: the strip emits its model only from its own
        /// event handlers.
        /// </summary>
        public void Update()
        {

        }

        public void Refresh()
        {

        }

        public void SendMyFrames()
        {

        }

    }

    /// <summary>
    /// Multi-seat manager: each handler maps the sending widget to its slot through OnFrame, and
    /// each emitted model carries that slot's position.
    /// </summary>
    private class CLobbyHeroesManager : ILobbyHeroesManager
    {

        private static string s_matchSettingsPath = "MatchSettings";

        /// <summary>
        /// Fixed at three entries, so any ServerPos used as an index must be 0 to 2; slots for
        /// seats without a position stay null.
        /// </summary>
        private CFrameInfo[] m_frames = new CFrameInfo[3];
        private CWidget m_lobbyWidget;
        private CWidget m_matchSettingsWidget;
        private GameObject m_matchSettings;
        private bool m_isInGameplay;
        private bool m_isDm;

        /// <summary>
        /// The feed is stored and called later rather than read once, so each access sees the
        /// current seat list.
        /// </summary>
        public CLobbyHeroesManager(CWidget lobby, Func<ILobbyHeroEntry[]> feed, bool isDm)
        {
            m_lobbyWidget = lobby;
            SeatFeed = feed;
            m_isDm = isDm;
            m_matchSettings = (GameObject)Resources.Load(s_matchSettingsPath);

            m_lobbyWidget.AddEventListener(this);
        }

        public Action<CPlayerFrameModel, int> OnChangeBuild { private get; set; }

        public Func<ILobbyHeroEntry[]> SeatFeed { private get; set; }

        public Action<ILobbyHeroEntry> SeatQuited { private get; set; }

        public Action<ILobbyHeroEntry> OnProfileQuited { private get; set; }

        public CWidget Widget { get { return m_lobbyWidget; } }

        public IProfile[] Profiles { get { return SeatFeed().Select(s => s.Profile).ToArray(); } }

        /// <summary>
        /// SeatFeed and OnChangeBuild must both be assigned before Init, and the backend events
        /// registered here stay registered until Finish.
        /// </summary>
        public void Init()
        {
            if (SeatFeed == null)
            {
                throw new UnityException("CLobbyHeroesManager requires a SeatFeed callback.");
            }

            if (OnChangeBuild == null)
            {
                throw new UnityException("CLobbyHeroesManager requires a onChangeBuild callback.");
            }
            // Menu controllers are taken in child order and indexed by ServerPos, so child order
            // must match seat positions.
            CMenuBuildController[] menuControllers = m_lobbyWidget.GetComponentsInChildren<CMenuBuildController>();


            BackEndEvents.LocalPlayerActivated.Register(LocalPlayerActivated);
            BackEndEvents.PosLocalPlayerDeactivated.Register(LocalPlayerDeactivate);

            /* look for our frames, with their selected heroes */
            for (int i = 0; i < SeatFeed().Length; i++)
            {
                var seat = SeatFeed()[i];
                // Seats with ServerPos -1 get no frame. Each new frame's class starts at its
                // position and its model is emitted at once.
                if (seat.ServerPos != -1)
                {

                    CFrameInfo fi = null;
                    if (seat.IsLocalPlayer)
                    {
                        // Local seats get their profile and write the frame's starting build back
                        // to the seat; other seats get a frame with no profile. m_isInGameplay is
                        // not assigned in this class, so it is false here.
                        fi = new CFrameInfo(seat.Profile, menuControllers[seat.ServerPos], m_isInGameplay);
                        fi.CurrentClass = seat.ServerPos;
                        seat.BuildDefinition = fi.GetBuild();
                    }
                    else
                    {
                        fi = new CFrameInfo(null, menuControllers[seat.ServerPos], m_isInGameplay);
                        fi.CurrentClass = seat.ServerPos;
                    }

                    m_frames[seat.ServerPos] = fi;

                    OnChangeModelWrapper(fi, seat.ServerPos);
                }

            }
        }

        /// <summary>
        /// After Finish the callbacks become no-ops and SeatFeed returns null, so
        /// OnChangeModelWrapper's feed check turns later events into nothing; OnProfileQuited is
        /// left as it was.
        /// </summary>
        public void Finish()
        {
            BackEndEvents.LocalPlayerActivated.Unregister(LocalPlayerActivated);
            BackEndEvents.PosLocalPlayerDeactivated.Unregister(LocalPlayerDeactivate);
            OnChangeBuild = (model, pos) => { };
            SeatFeed = () => null;
            SeatQuited = obj => { };
        }

        /// <summary>
        /// Parses the JSON form with Newtonsoft.Json, then applies the result through the model
        /// overload.
        /// </summary>
        public void ChangeModel(int pos, string sModel)
        {
            CPlayerFrameModel nlModel = Newtonsoft.Json.JsonConvert.DeserializeObject<CPlayerFrameModel>(sModel);
            ChangeModel(pos, nlModel);
        }


        /// <summary>
        /// pos indexes both m_frames and the feed. For a human seat owned here that is not ready, a
        /// ready face returns to the player face, and an empty or bot face opens class selection
        /// and renumbers the bot faces; in deathmatch the bot-list button is disabled. Any other
        /// seat shows the model's face, which also renumbers the bot faces, and in deathmatch the
        /// bot-list button is enabled.
        /// </summary>
        public void ChangeModel(int pos, CPlayerFrameModel model)
        {
            CFrameInfo fi = m_frames[pos];
            fi.SetModel(model);

            ILobbyHeroEntry seat = SeatFeed()[pos];
            if (seat.IsMine && !seat.IsBot && !seat.Ready)
            {
                switch (fi.Face)
                {
                    case ELobbyFrameState.READY_FACE_ID:
                        fi.ChangeState(ELobbyFrameState.PLAYER_FACE_ID);
                        break;
                    case ELobbyFrameState.EMPTY_FACE_ID:
                    case ELobbyFrameState.BOT_FACE_ID:
                        fi.OpenClassSelection();
                        UpadateBotFaces();
                        break;
                }


                if (m_isDm)
                {
                    m_lobbyWidget.ExecuteOnTagged<CWidget>("btnBotList", w => w.SetActivity(false));
                }

            }
            else
            {
                ChangeFace(pos, model.Face);
                if (m_isDm)
                {
                    m_lobbyWidget.ExecuteOnTagged<CWidget>("btnBotList", w => w.SetActivity(true));
                }
            }
        }

       private void OnChangeModelWrapper(ILobbyHeroEntry s)
       {
           OnChangeModelWrapper(m_frames[s.ServerPos], s.ServerPos);
       }

       /// <summary>
       /// Re-emits the model of every seat owned here, one OnChangeBuild call each. The shop's
       /// OnItemEquipped is hooked to it, so an equip refreshes those frames.
       /// </summary>
       public void Refresh()
       {
           var seats = SeatFeed();
           for (int j = 0; j < seats.Length; ++j)
           {
               if (seats[j].IsMine)
               {
                   OnChangeModelWrapper(m_frames[seats[j].ServerPos], seats[j].ServerPos);
               }
           }
       }

        /// <summary>
        /// Same re-emit as Refresh, but through the seat overload, which finds the slot from the
        /// seat's ServerPos.
        /// </summary>
        public void SendMyFrames()
        {
            var seats = SeatFeed();
            for (int j = 0; j < seats.Length; ++j)
            {
                if (seats[j].IsMine)
                {
                    OnChangeModelWrapper(seats[j]);
                }
            }
        }

        /// <summary>
        /// Seats without a frame are ignored; otherwise that frame's model is emitted again for its
        /// position.
        /// </summary>
        private void LocalPlayerDeactivate(CGameSeat seat, EDeactivationReason reason)
        {
            if (m_frames[seat.ServerPos] == null)
            {
                return;
            }

            var seats = SeatFeed();

            OnChangeModelWrapper(m_frames[seat.ServerPos], seat.ServerPos);
            for (int i = 0; i < seats.Length; ++i)
            {
                if (seats[i] == seat)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// When a local player becomes active on a seat that has a frame, the frame takes its class
        /// from the seat's existing build and the controller gets a model built from the seat. The
        /// new profile is set before the model is emitted.
        /// </summary>
        private void LocalPlayerActivated(CGameSeat seat)
        {
            if (m_frames[seat.ServerPos] == null)
            {
                return;
            }

            // The feed is indexed by ServerPos here, which relies on the feed's order matching
            // seat positions.
            ILobbyHeroEntry otherSeat = SeatFeed()[seat.ServerPos];

            m_frames[seat.ServerPos].CurrentClass = (int)otherSeat.BuildDefinition.CharacterClass;
            CMenuBuildController controller = m_frames[seat.ServerPos].m_controller;

            CPlayerFrameModel model = new CPlayerFrameModel(otherSeat.EntryColor, otherSeat.BuildDefinition, otherSeat.Profile, otherSeat.Ready, otherSeat.IsBot);

            controller.SetModel(model);
            m_frames[seat.ServerPos].SetProfile(seat.Profile);

            OnChangeModelWrapper(otherSeat);
        }

        private void ChangeFace(int frame, ELobbyFrameState state)
        {
            CFrameInfo fi = m_frames[frame];

            fi.ChangeState(state);
            UpadateBotFaces();
        }

        /// <summary>
        /// Server only. The left and right secondary-tab buttons pick the first or second bot in
        /// feed order and step its class forward; any other button returns at once.
        /// </summary>
        void CInputInteractEvent(CInputInteractEvent ev)
        {

            if (!CNetwork.IsServer())
            {
                return;
            }

            int botPos = 0;
            if (ev.m_button == EInputButtons.MENU_SECONDARY_TAB_LEFT)
            {
                botPos = 1;
            }

            if (ev.m_button == EInputButtons.MENU_SECONDARY_TAB_RIGHT)
            {
                botPos = 2;
            }

            if (botPos == 0)
            {
                return;
            }

            ILobbyHeroEntry[] heroes = SeatFeed();
            // Counts down once per bot. With seats human, bot, bot and the right tab, botPos stays
            // 2, then drops to 1 and then 0, so the bot on the third seat changes; with fewer bots
            // than requested nothing changes.
            foreach (ILobbyHeroEntry nl in heroes)
            {
                if (nl.IsBot)
                {
                    Debug.LogWarning("bot on " + nl.ServerPos);
                    botPos--;
                }

                if (botPos == 0)
                {
                    ev.Skip();
                    Debug.LogWarning("change bot on " + nl.ServerPos);
                    CFrameInfo fi = m_frames[nl.ServerPos];
                    fi.NextClass();
                    OnChangeModelWrapper(fi, nl.ServerPos);
                    return;
                }
            }
        }

        /// <summary>
        /// Server only. Gives each bot that has a frame a running index in feed order, 0 for the
        /// first and 1 for the next. It skips null entries, positions beyond the three slots and
        /// slots without a frame.
        /// </summary>
        private void UpadateBotFaces()
        {

            if (!CNetwork.IsServer())
            {
                return;
            }

            int botPos = 0;
            ILobbyHeroEntry[] heroes = SeatFeed();
            foreach (ILobbyHeroEntry nl in heroes)
            {
                if (nl != null && nl.IsBot && nl.ServerPos < m_frames.Length && m_frames[nl.ServerPos] != null) {
                    m_frames[nl.ServerPos].UpdateBotPosition(botPos++);
                }
            }
        }

        protected void CButtonEvent_btnInviteFriends()
        {
            CSteam.OpenInviteOverlay();
        }

        private void CButtonEvent_btnWeapon(CButtonEvent ev)
        {
            OpenSpecificItemTab(ev.GetSender(), EEquipmentType.WEAPON);
        }

        private void CButtonEvent_btnArmor(CButtonEvent ev)
        {
            OpenSpecificItemTab(ev.GetSender(), EEquipmentType.ARMOR);
        }

        private void CButtonEvent_btnHat(CButtonEvent ev)
        {
            OpenSpecificItemTab(ev.GetSender(), EEquipmentType.HELMET);
        }

        private void CButtonEvent_btnPotion(CButtonEvent ev)
        {
            OpenSpecificItemTab(ev.GetSender(), EEquipmentType.SUPER);
        }

        /// <summary>
        /// Opens the item tab of the given type on whichever frame contains the pressed widget.
        /// </summary>
        private void OpenSpecificItemTab(CWidget w, EEquipmentType type)
        {
            OnFrame(w, (f, pos) => f.OpenItemTabs(type));
        }

        private void CButtonEvent_btnChangeItem(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.SetItem(ev.GetSender().GetComponent<CItemButtonInfo>().Item);
                f.BackToMainFace();
                OnChangeModelWrapper(f, pos);
            });
        }

        private void CButtonEvent_btnChangeClass(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.OpenClassSelection();
            });
        }

        /// <summary>
        /// Selecting an item button updates that frame's selected item and emits its build; null
        /// senders and senders without CItemButtonInfo are ignored.
        /// </summary>
        protected void CSelectedWidgetEvent_btnChangeItem(CSelectedWidgetEvent e)
        {
            CWidget des = e.GetSender();
            if (des != null)
            {
                CItemButtonInfo ibi = des.GetComponent<CItemButtonInfo>();
                if (ibi != null)
                {
                    OnFrame(des, (f, pos) =>{
                        f.UpdateSelectedItem(ibi.Item);
                        OnChangeModelWrapper(f, pos);
                    });
                }
            }
        }

        private void CButtonEvent_btnArmorEnchant(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.OpenEnchantSelection(EEquipmentType.ARMOR);
            });
        }

        private void CButtonEvent_btnWeaponEnchant(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.OpenEnchantSelection(EEquipmentType.WEAPON);
            });
        }

        private void CButtonEvent_changeEnchant(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                if (f.HotKeyA(ev.GetSender()))
                {
                    OnChangeModelWrapper(f, pos);
                        }
                    });
        }

        private void CButtonEvent_changeColors(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.OpenColorSelection();
                    });
        }

        private void CEventNewIndex_MainColorSelection(CEventNewIndex ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.UpdateMainColor();
                OnChangeModelWrapper(f, pos);
                        });
        }

        private void CEventNewIndex_SecondaryColorSelection(CEventNewIndex ev)
        {
            OnFrame(ev.GetSender(), (f, pos) => {
                f.UpdateSecondaryColor();
                OnChangeModelWrapper(f, pos);
                        });
        }

        private void CEventNewIndex_DetailColorSelection(CEventNewIndex ev)
        {
             OnFrame(ev.GetSender(), (f, pos) => {
                f.UpdateDetailColor();
                OnChangeModelWrapper(f, pos);
                        });
        }

        private void CEventPrevious_buildList(CEventPrevious e)
        {
            ChangeClass(e.GetSender(), -1);
            e.Skip();
        }

        protected void CEventNext_buildList(CEventNext e)
        {
            ChangeClass(e.GetSender(), 1);
            e.Skip();
        }

        private void CEventPrevious_listSubClass(CEventPrevious e)
        {
            ChangeSubClass(e.GetSender(), -1);
            e.Skip();
        }

        protected void CEventNext_listSubClass(CEventNext e)
        {
            ChangeSubClass(e.GetSender(), 1);
            e.Skip();
        }

        /// <summary>
        /// Steps the class of the frame holding parentWidget, only for seats owned here; any
        /// positive direction means next.
        /// </summary>
        protected void ChangeClass(CWidget parentWidget, int direction)
        {
            OnFrame(parentWidget, (f, pos) =>{
                ILobbyHeroEntry seat = SeatFeed()[pos];
                if (!seat.IsMine) {
                    return;
                }
                
                if (direction > 0)
                {
                    f.NextClass();
                }
                else
                {
                    f.PreviousClass();
                }
                OnChangeModelWrapper(f, pos);
                    });
        }

        /// <summary>
        /// Works like ChangeClass, but steps the subclass and passes the seat's profile.
        /// </summary>
        protected void ChangeSubClass(CWidget parentWidget, int direction)
        {
            OnFrame(parentWidget, (f, pos) =>{
                ILobbyHeroEntry seat = SeatFeed()[pos];
                if (!seat.IsMine) {
                    return;
                }

                if (direction > 0)
                {
                    f.NextSubClass(seat.Profile);
                }
                else
                {
                    f.PreviousSubClass(seat.Profile);
                }
                OnChangeModelWrapper(f, pos);
                    });
        }

        /// <summary>
        /// Opens the item shop for the profile of the seat at the frame's position, with no parent
        /// given.
        /// </summary>
        protected void CButtonEvent_openShop(CButtonEvent ev)
        {
            OnFrame(ev.GetSender(), (f, pos) =>{
                IProfile prof = SeatFeed()[pos].Profile;
                CItemShopController ico = CItemShopController.Open(null, prof);
                // Each equip inside the shop then calls Refresh, which re-emits all owned frames.
                ico.OnItemEquipped += Refresh;
                    });

        }

        /// <summary>
        /// Only the local player's own seat at this position can change ready, and any nonzero
        /// value means ready.
        /// </summary>
        protected void CButtonEvent_Ready(CButtonEvent e, int ready)
        {
            OnFrame(e.GetSender(), (f, pos) =>{
                ILobbyHeroEntry fi = SeatFeed()[pos];
                if (fi.ServerPos == pos && fi.IsLocalPlayer)
                {
                    fi.Ready = ready != 0;

                    OnChangeModelWrapper(f, pos);
                }
                    });
        }

        /// <summary>
        /// Quitting is ignored when SeatQuited is unset or the seat at this frame is not the local
        /// player's own.
        /// </summary>
        protected void CButtonEvent_quit(CButtonEvent ev)
        {
            if (SeatQuited != null) {
                OnFrame(ev.GetSender(), (f, pos) =>{
                    ILobbyHeroEntry fi = SeatFeed()[pos];
                    if(fi.ServerPos == pos && fi.IsLocalPlayer) {
                        SeatQuited(fi);
                        OnChangeModelWrapper(f, pos);
                    }
                        });
            }
        }

        private void CButtonEvent_btnHotKeyA(CButtonEvent ev)
        {
             OnFrame(ev.GetSender(), (f, pos) => {
                 if (f.HotKeyA(ev.GetSender()))
                 {     
                     OnChangeModelWrapper(f, pos);
                 }
             });
        }

        private void CButtonEvent_btnHotKeyB(CButtonEvent ev)
        {
             OnFrame(ev.GetSender(), (f, pos) => {
                 if (f.HotKeyB(ev.GetSender()))
                 {     
                     OnChangeModelWrapper(f, pos);
                 }
             });
        }



        /// <summary>
        /// Skips a missing or null feed and a position past its end, then writes the frame's build
        /// into the seat at pos and reports the model with that same pos. Example: pos 2 with a
        /// two-seat feed emits nothing.
        /// </summary>
        private void OnChangeModelWrapper(CFrameInfo f, int pos)
        {
            if (SeatFeed != null && SeatFeed() != null && SeatFeed().Length > pos)
            {
                ILobbyHeroEntry s = SeatFeed()[pos];
                s.BuildDefinition = f.GetBuild();
                OnChangeBuild(new CPlayerFrameModel(s.EntryColor, s.BuildDefinition, s.Profile, s.Ready, s.IsBot), pos);
            }
        }

        /// <summary>
        /// Finds which frame holds widget w. It returns null and sets pos to -1 when none does, and
        /// it skips slots that are not initialised.
        /// </summary>
        private CFrameInfo GetRespectFrameInfo(CWidget w, out int pos) {
            CFrameInfo fi = null;
            // On a match the break keeps pos at the slot index, so a widget inside slot 1 yields
            // pos 1.
            for (pos = 0; pos < m_frames.Length; ++pos)
            {
                if (m_frames[pos] != null && m_frames[pos].FrameWidget.ContainWidget(w))
                {
                    fi = m_frames[pos];
                    break;
                }

            }
            if (pos >= m_frames.Length && fi == null)
            {
                pos = -1;
                Debug.LogError("Not founded " + w.name + "(" + w.m_tag + ") on none frame");
            }
            return fi;
        }

        /// <summary>
        /// Every widget handler goes through here; when no frame contains the widget, an error is
        /// logged and the action does not run.
        /// </summary>
        protected void OnFrame(CWidget w, Action<CFrameInfo, int> act)
        {
            int pos;
            CFrameInfo f = GetRespectFrameInfo(w, out pos);
            if(f == null) {
                Debug.LogError("Frame not found");
                return;
            }

            act(f, pos);
        }

    }
}
