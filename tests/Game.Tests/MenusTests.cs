using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // Seats and menus from the start of the program: keys are pressed through the engine stand-in's Input (no pad is
    // connected) and the widget toolkit's cursors turn them into the views' button events.
    public class MenusTests : IDisposable
    {
        private readonly string m_oldRoot;

        public MenusTests()
        {
            EngineLoop.Reset();
            // A new run of the program: no input controller, no profiles loaded, an empty cloud folder.
            NewSession();
            if (Directory.Exists("SteamCloud"))
            {
                Directory.Delete("SteamCloud", true);
            }
            m_oldRoot = Resources.Root;
            Resources.Root = RepositoryResources();
        }

        public void Dispose()
        {
            CItemShopController.Close();
            Time.timeScale = 1;
            EngineLoop.Reset();
            NewSession();
            Resources.Root = m_oldRoot;
        }

        private static string RepositoryResources([CallerFilePath] string here = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "Resources"));
        }

        // The statics a run of the program starts without: the plain-class singletons, and the main menu's screen path
        // (a run that ends on a menu screen leaves it set, and the next start would not load the wallpaper).
        private static void NewSession()
        {
            typeof(CInputController).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(CProfileController).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(CMainMenuState).GetField("m_currentScreenPrefabPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
        }

        // A key pressed for one frame and released, then a few frames for what it opens.
        private static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            EngineLoop.Step();
            Input.SetKey(key, false);
            EngineLoop.Run(5);
        }

        private static bool Shown(string view)
        {
            return GameObject.Find(view + "(Clone)") != null;
        }

        // The program from its start to the main menu's wallpaper, with one stored profile.
        private static CGameSeat[] StartProgram()
        {
            Program.BuildFirstScene();
            EngineLoop.Run(600);
            CProfileController.GetInstance().CreateProfile("Ann");
            return CGameController.GetInstance().GetAllGameSeats();
        }

        // Any key joins: Return picks Ann's ticket on the profile screen and then the keyboard on the input dialog.
        private static void JoinWithTheKeyboard()
        {
            Press(KeyCode.J);
            Assert.True(CProfileSelectionController.IsOpen);
            Press(KeyCode.Return);
            Assert.True(Shown("selectInputDialog"));
            Press(KeyCode.Return);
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

        [Fact]
        public void AKeyTakesASeatForAProfileAndShowsTheMenuAndLeavingBringsTheWallpaperBack()
        {
            CGameSeat[] seats = StartProgram();
            Assert.IsType<CMainMenuState>(CGameState.ActualState);
            Assert.True(Shown("DungeonLandPresentation"));

            JoinWithTheKeyboard();

            Assert.Equal(ESeatState.LOCAL_ALLOCATED, seats[0].State);
            Assert.Equal("Ann", seats[0].Profile.ProfileName());
            Assert.True(seats[0].Profile.GetRelatedInput().isMouseKeyboard());
            Assert.True(Shown("MainMenu"));
            Assert.False(Shown("DungeonLandPresentation"));

            // START opens the profile list on Ann's ticket; X leaves the seat once the reset is confirmed.
            Press(KeyCode.Escape);
            Assert.True(Shown("PartyProfileWindow"));
            Press(KeyCode.Space);
            Assert.True(Shown("confirmationDialog"));
            Press(KeyCode.Return);

            Assert.False(seats[0].Full);
            Assert.True(Shown("DungeonLandPresentation"));
            Assert.False(Shown("MainMenu"));
        }

        [Fact]
        public void WithEverySeatTakenAnotherJoinIsRefused()
        {
            CGameSeat[] seats = StartProgram();
            JoinWithTheKeyboard();

            // The keyboard is seated, so a second press of it joins no one.
            Press(KeyCode.K);
            Assert.False(CProfileSelectionController.IsOpen);

            // The other seats go to two players reserving them on this server.
            MethodInfo reserve = typeof(CGameController).GetMethod("__ReserveGameSeatOnServer", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(1, reserve.Invoke(CGameController.GetInstance(), new object[] { Network.player }));
            Assert.Equal(2, reserve.Invoke(CGameController.GetInstance(), new object[] { Network.player }));
            Assert.Equal(-1, reserve.Invoke(CGameController.GetInstance(), new object[] { Network.player }));

            CGameController.GetInstance().PlayerJoined();
            EngineLoop.Run(5);
            Assert.False(CProfileSelectionController.IsOpen);
            Assert.Throws<CNoFreeSeatException>(() => CGameController.GetInstance().ReserveLocalGameSeat(seats[0].Profile));
        }

        [Fact]
        public void AGatedCampaignOpensThePassportShopAndDmtStartsAMatchInTheLobby()
        {
            StartProgram();
            JoinWithTheKeyboard();

            Press(KeyCode.Return); // play
            Press(KeyCode.Return); // play local
            Assert.True(Shown("BlockOptions"));
            Press(KeyCode.Return); // the stars tutorial, shown once to a new profile
            Assert.False(Shown("StarsTutorial"));

            Press(KeyCode.Return); // the first campaign: its passport is not owned
            Assert.True(CItemShopController.IsOpened());
            CTabOrganizer shopTabs = GameObject.Find("shop_tabs").GetComponent<CTabOrganizer>();
            Assert.True(Within(GameObject.Find("PassportPageModel(Clone)"), shopTabs.SelectedWidget.transform)); // the passports page
            Assert.IsType<CMainMenuState>(CGameState.ActualState);

            // The shop's close button, clicked as the toolkit does it.
            CWidget close = GameObject.Find("shop_close").GetComponent<CWidget>();
            close.DefaultIteract(CInterfaceCursorProvider.GetRelatedCursor(close));
            EngineLoop.Run(5);
            Assert.False(CItemShopController.IsOpened());

            Press(KeyCode.S);
            Press(KeyCode.S);
            Press(KeyCode.Return); // DMT
            Assert.True(Shown("DifficultyOptions"));
            Press(KeyCode.S); // from the difficulty to the challenge count
            Press(KeyCode.D); // one challenge more
            Press(KeyCode.S);
            Press(KeyCode.S);
            Press(KeyCode.S);
            Press(KeyCode.Return); // confirm, the last button

            Assert.IsType<CNetworkedLobbyState>(CGameState.ActualState);
            Assert.Equal(EPlayThru.DMT, CMatchController.GetInstance().PlayThru);
            Assert.Equal(1, CMatchController.GetInstance().Challenges);
            Assert.False(Shown("DifficultyOptions"));
        }

        [Fact]
        public void DungeonMasterModePromotesTheKeyboardSeatAndStartsTheDmLobby()
        {
            CGameSeat[] seats = StartProgram();
            JoinWithTheKeyboard();

            Press(KeyCode.Return); // play
            for (int i = 0; i < 4; i++)
            {
                Press(KeyCode.S);
            }
            Press(KeyCode.Return); // Dungeon-Master mode, the fifth button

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
            JoinWithTheKeyboard();
            CGameState.ChangeState<CNetworkedGameState>(); // as the lobby does once every seat is ready
            // What the level holds: its event engine, and the seat's hero built as the game director builds it.
            new GameObject("GameDirector").AddComponent<CGameEventEngine>();
            seats[0].GameplayInfo.Hero = seats[0].BuildDefinition.Build(Vector3.zero, false).GetComponent<CHeroActor>();
            CHeroInputBrain brain = seats[0].GameplayInfo.Hero.GetComponent<CHeroInputBrain>();
            brain.SetProfile(seats[0].Profile);
            brain.TakeABreak(false);
            EngineLoop.Run(5);

            Press(KeyCode.Escape); // START
            Assert.True(Shown("PauseMenu"));
            Assert.Equal(0f, Time.timeScale);
            Press(KeyCode.Return); // resume
            Assert.False(Shown("PauseMenu"));
            Assert.Equal(1f, Time.timeScale);
            Assert.False(brain.isOnBreak);

            EngineLoop.Run(10);
            Press(KeyCode.Escape);
            Press(KeyCode.S);
            Press(KeyCode.Return); // take a break
            Assert.False(Shown("PauseMenu"));
            Assert.Equal(1f, Time.timeScale);
            Assert.True(brain.isOnBreak);
        }

        [Fact]
        public void AChatMessageReachesTheAnnounceBoxStrippedAndAnEmptyOneSendsNothing()
        {
            StartProgram();
            JoinWithTheKeyboard();
            CGameState.ChangeState<CNetworkedGameState>(); // as the lobby does once every seat is ready
            EngineLoop.Run(5);

            Press(KeyCode.Y);
            Assert.True(CChatController.GetInstance().IsOpen());
            foreach (KeyCode key in new[] { KeyCode.H, KeyCode.Less, KeyCode.I, KeyCode.Greater, KeyCode.Ampersand })
            {
                Press(key);
            }
            Press(KeyCode.Return);

            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Equal(new[] { "<Ann: hi" }, AnnouncedLines()); // "<": a text shown as it is, not a text code

            Press(KeyCode.Y);
            Press(KeyCode.Return);
            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Single(AnnouncedLines());

            Press(KeyCode.Y);
            Press(KeyCode.A);
            Press(KeyCode.Escape);
            Assert.False(CChatController.GetInstance().IsOpen());
            Assert.Single(AnnouncedLines());
        }
    }
}
