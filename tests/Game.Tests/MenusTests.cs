using System.Collections.Generic;
using System.Linq;
using CriticalInput;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // Seats and menus from the start of the program: keys are pressed through the engine stand-in's Input and pads
    // through the pad plugin's stand-in (none is connected unless a test connects it), and the widget toolkit's cursors
    // turn them into the views' button events.
    public class MenusTests
    {
        public MenusTests()
        {
            Session.New();
        }

        private static bool Shown(string view)
        {
            return GameObject.Find(view + "(Clone)") != null;
        }

        // The program from its start to the main menu's wallpaper, with one stored profile.
        private static CGameSeat[] StartProgram()
        {
            Session.StartToMainMenu();
            CProfileController.GetInstance().CreateProfile("Ann");
            return CGameController.GetInstance().GetAllGameSeats();
        }

        private static bool Within(GameObject go, Transform ancestor)
        {
            for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
            {
                if (t == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        private static List<string> AnnouncedLines()
        {
            List<string> lines = new List<string>();
            GameObject.Find("announceBox").GetComponent<CWidget>().ForeachChild(false, false, false, (CWidget w, int i) => lines.Add(((CLabel)w).TextCode.ToString()));
            return lines;
        }

        // The errors and exceptions logged from now on. The game's network controller takes the log callback when it
        // wakes (Unity holds one), so they are listened to after it.
        private static List<string> Faults()
        {
            CNetworkController.GetInstance();
            List<string> faults = new List<string>();
            Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Exception || type == LogType.Error) faults.Add(text); });
            return faults;
        }

        [Fact]
        public void AKeyTakesASeatForAProfileAndShowsTheMenuAndLeavingBringsTheWallpaperBack()
        {
            CGameSeat[] seats = StartProgram();
            List<string> faults = Faults();
            Assert.True(Shown("DungeonLandPresentation"));

            Session.JoinWithTheKeyboard();

            Assert.Equal(ESeatState.LOCAL_ALLOCATED, seats[0].State);
            Assert.Equal("Ann", seats[0].Profile.ProfileName());
            Assert.True(seats[0].Profile.GetRelatedInput().isMouseKeyboard());
            Assert.True(Shown("MainMenu"));
            Assert.False(Shown("DungeonLandPresentation"));

            // START opens the profile list on Ann's ticket; X leaves the seat once the reset is confirmed.
            Session.Press(KeyCode.Escape);
            Assert.True(Shown("PartyProfileWindow"));
            Session.Press(KeyCode.Space);
            Assert.True(Shown("confirmationDialog"));
            Session.Press(KeyCode.Return);

            Assert.False(seats[0].Full);
            Assert.True(Shown("DungeonLandPresentation"));
            Assert.False(Shown("MainMenu"));
            Assert.Empty(faults);
        }

        [Fact]
        public void WithEverySeatTakenAnotherJoinIsRefused()
        {
            CGameSeat[] seats = StartProgram();
            CProfileController.GetInstance().CreateProfile("Bob");
            CProfileController.GetInstance().CreateProfile("Cid");
            Session.JoinWithTheKeyboard();

            // The keyboard is seated, so a second press of it joins no one.
            Session.Press(KeyCode.K);
            Assert.False(CProfileSelectionController.IsOpen);

            // Two pads join beside it: A opens the profile screen and picks the first free profile's ticket, then the
            // stick goes down the input dialog to the pad's own line and A picks it.
            for (uint pad = 0; pad < 3; pad++)
            {
                NativeMethods.ConnectPad(pad, true);
            }
            for (uint pad = 0; pad < 2; pad++)
            {
                Session.PressPad(pad, 0);
                Assert.True(CProfileSelectionController.IsOpen);
                Session.PressPad(pad, 0);
                Assert.NotNull(GameObject.Find("selectInputDialog(Clone)"));
                for (uint line = 0; line <= pad; line++)
                {
                    Session.PushPadDown(pad);
                }
                Session.PressPad(pad, 0);
            }
            Assert.All(seats, s => Assert.Equal(ESeatState.LOCAL_ALLOCATED, s.State));
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, seats.Select(s => s.Profile.ProfileName()));
            Assert.Equal(CInputController.GetInstance().GetAllInputs().Take(3), seats.Select(s => s.Profile.GetRelatedInput()));

            // A third pad's press opens nothing.
            Session.PressPad(2, 0);
            Assert.False(CProfileSelectionController.IsOpen);
            Assert.Throws<CNoFreeSeatException>(() => CGameController.GetInstance().ReserveLocalGameSeat(seats[0].Profile));
        }

        // The profile the shown input dialog asks for.
        private static string InputDialogAsks()
        {
            GameObject dialog = GameObject.Find("selectInputDialog(Clone)");
            Assert.True(dialog != null, "no input dialog shown");
            return dialog.GetComponent<CWidget>().FindTagged<CLabel>("msg").TextCode.ToString();
        }

        [Fact]
        public void TwoLostPadsAreEachOfferedANewInputInTurn()
        {
            CGameSeat[] seats = StartProgram();
            CProfileController.GetInstance().CreateProfile("Bob");
            CProfileController.GetInstance().CreateProfile("Cid");
            Session.JoinWithTheKeyboard();
            for (uint pad = 0; pad < 2; pad++)
            {
                NativeMethods.ConnectPad(pad, true);
                Session.PressPad(pad, 0);
                Session.PressPad(pad, 0);
                for (uint line = 0; line <= pad; line++)
                {
                    Session.PushPadDown(pad);
                }
                Session.PressPad(pad, 0);
            }
            Assert.Equal(new[] { "Ann", "Bob", "Cid" }, seats.Select(s => s.Profile.ProfileName()));

            // Bob's pad is unplugged, then Cid's while Bob is being asked; Bob declines and Cid is asked next.
            NativeMethods.ConnectPad(0, false);
            EngineLoop.Run(5);
            Assert.Equal("<Bob", InputDialogAsks());
            NativeMethods.ConnectPad(1, false);
            EngineLoop.Run(5);
            Assert.Equal("<Bob", InputDialogAsks());
            Session.Click(Session.Shown<CWidget>("btnCancelInputDialog"));
            EngineLoop.Run(30);
            Assert.Equal("<Cid", InputDialogAsks());
        }

        [Fact]
        public void AGatedCampaignOpensThePassportShopAndDmtStartsAMatchInTheLobby()
        {
            StartProgram();
            List<string> faults = Faults();
            Session.JoinWithTheKeyboard();

            Session.Press(KeyCode.Return); // play
            Session.Press(KeyCode.Return); // play local
            Assert.True(Shown("BlockOptions"));
            Session.Press(KeyCode.Return); // the stars tutorial, shown once to a new profile, is closed once
            Assert.False(Shown("StarsTutorial"));
            Assert.Empty(faults);

            Session.Press(KeyCode.Return); // the first campaign: its passport is not owned
            Assert.True(CItemShopController.IsOpened());
            CTabOrganizer shopTabs = GameObject.Find("shop_tabs").GetComponent<CTabOrganizer>();
            Assert.True(Within(GameObject.Find("PassportPageModel(Clone)"), shopTabs.SelectedWidget.transform)); // the passports page
            Assert.IsType<CMainMenuState>(CGameState.ActualState);

            // The shop's close button, clicked as the toolkit does it.
            Session.Click(GameObject.Find("shop_close").GetComponent<CWidget>());
            Assert.False(CItemShopController.IsOpened());

            Session.Press(KeyCode.S);
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.Return); // DMT
            Assert.True(Shown("DifficultyOptions"));
            Session.Press(KeyCode.S); // from the difficulty to the challenge count
            Session.Press(KeyCode.D); // one challenge more
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.Return); // confirm, the last button

            Assert.IsType<CNetworkedLobbyState>(CGameState.ActualState);
            Assert.Equal(EPlayThru.DMT, CMatchController.GetInstance().PlayThru);
            Assert.Equal(1, CMatchController.GetInstance().Challenges);
            Assert.False(Shown("DifficultyOptions"));
            Assert.Empty(faults);
        }

        // A screen whose button picks a campaign and moves on, as a view holds it: the listener beside the widget.
        [Fact]
        public void AChangePlaythruAndStateButtonSetsItsCampaignAndEntersItsState()
        {
            StartProgram();
            Session.JoinWithTheKeyboard();
            CWidget screen = new GameObject("screen").AddComponent<CWidgetGroup>();
            CChangePlaythruAndStateWidget change = screen.gameObject.AddComponent<CChangePlaythruAndStateWidget>();
            change.m_actionButton = new GameObject("go").AddComponent<CButton>();
            change.m_playthru = EPlayThru.DMT;
            change.m_nextState = "CNetworkedLobbyState";
            screen.AddChild(change.m_actionButton);
            EngineLoop.Run(5);

            Session.Click(change.m_actionButton);

            Assert.IsType<CNetworkedLobbyState>(CGameState.ActualState);
            Assert.Equal(EPlayThru.DMT, CMatchController.GetInstance().PlayThru);
        }

        [Fact]
        public void DungeonMasterModePromotesTheKeyboardSeatAndStartsTheDmLobby()
        {
            CGameSeat[] seats = StartProgram();
            Session.JoinWithTheKeyboard();

            Session.Press(KeyCode.Return); // play
            for (int i = 0; i < 4; i++)
            {
                Session.Press(KeyCode.S);
            }
            Session.Press(KeyCode.Return); // Dungeon-Master mode, the fifth button

            Assert.IsType<CDMModeLobbyState>(CGameState.ActualState);
            CGameSeat dm = CGameController.GetInstance().GetDmSeat();
            Assert.Equal("Ann", dm.Profile.ProfileName());
            Assert.True(dm.Profile.GetRelatedInput().isMouseKeyboard());
            Assert.False(seats[0].Full);
            Assert.Equal(EPlayMode.DM_MODE, CMatchController.GetInstance().PlayMode);
        }

        [Fact]
        public void StartPausesTheMatchResumeGoesOnAndTakeABreakBenchesTheHero()
        {
            CGameSeat[] seats = StartProgram();
            Session.JoinWithTheKeyboard();
            CGameState.ChangeState<CNetworkedGameState>(); // as the lobby does once every seat is ready
            // What the level holds: its event engine, and the seat's hero built as the game director builds it.
            new GameObject("GameDirector").AddComponent<CGameEventEngine>();
            seats[0].GameplayInfo.Hero = seats[0].BuildDefinition.Build(Vector3.zero, false).GetComponent<CHeroActor>();
            CHeroInputBrain brain = seats[0].GameplayInfo.Hero.GetComponent<CHeroInputBrain>();
            brain.SetProfile(seats[0].Profile);
            brain.TakeABreak(false);
            EngineLoop.Run(5);

            Session.Press(KeyCode.Escape); // START
            Assert.True(Shown("PauseMenu"));
            Assert.Equal(0f, Time.timeScale);
            Session.Press(KeyCode.Return); // resume
            Assert.False(Shown("PauseMenu"));
            Assert.Equal(1f, Time.timeScale);
            Assert.False(brain.isOnBreak);

            EngineLoop.Run(10);
            Session.Press(KeyCode.Escape);
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.Return); // take a break
            Assert.False(Shown("PauseMenu"));
            Assert.Equal(1f, Time.timeScale);
            Assert.True(brain.isOnBreak);
        }

        [Fact]
        public void AChatMessageReachesTheAnnounceBoxStrippedAndAnEmptyOneSendsNothing()
        {
            StartProgram();
            Session.JoinWithTheKeyboard();
            CGameState.ChangeState<CNetworkedGameState>(); // as the lobby does once every seat is ready
            EngineLoop.Run(5);

            Session.Press(KeyCode.Y);
            Assert.True(CChatController.GetInstance().IsOpen());
            foreach (KeyCode key in new[] { KeyCode.H, KeyCode.Less, KeyCode.I, KeyCode.Greater, KeyCode.Ampersand })
            {
                Session.Press(key);
            }
            Session.Press(KeyCode.Return);

            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Equal(new[] { "<Ann: hi" }, AnnouncedLines()); // "<": a text shown as it is, not a text code

            Session.Press(KeyCode.Y);
            Session.Press(KeyCode.Return);
            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Single(AnnouncedLines());

            Session.Press(KeyCode.Y);
            Session.Press(KeyCode.A);
            Session.Press(KeyCode.Escape);
            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Single(AnnouncedLines());
        }

        [Fact]
        public void TheChatWindowsSendButtonSendsAndClosesItAsReturnDoes()
        {
            StartProgram();
            Session.JoinWithTheKeyboard();
            CGameState.ChangeState<CNetworkedGameState>();
            EngineLoop.Run(5);

            Session.Press(KeyCode.Y);
            Session.Press(KeyCode.O);
            Session.Click(Session.Shown<CWidget>("send"));

            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Equal(new[] { "<Ann: o" }, AnnouncedLines());
        }
    }
}
