using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // The match around the level: the lobby where a seated player builds a hero and readies up, the scoreboard after a
    // block, and the help hints during a level. The program runs from its start; widgets are clicked as the toolkit's
    // cursor does it (select, then the widget's default interaction).
    public class LobbyTests : IDisposable
    {
        private const string s_optionsFile = "./dungeonland.opt"; // CGameOptionController's
        private readonly string m_oldOptions;
        private static Action<string> s_placeLevel;

        public LobbyTests()
        {
            Session.New();
            m_oldOptions = File.Exists(s_optionsFile) ? File.ReadAllText(s_optionsFile) : null;
        }

        public void Dispose()
        {
            BackEndEvents.OnBackEndLevelLoaded.Unregister(s_placeLevel);
            EngineLoop.Reset();
            // The options are written when the program ends; what a test chose is not kept for the next.
            if (m_oldOptions != null)
            {
                File.WriteAllText(s_optionsFile, m_oldOptions);
            }
            else
            {
                File.Delete(s_optionsFile);
            }
        }

        // The program from its start to the main menu, where the keyboard takes the first seat for a new profile, and
        // on to the lobby as the main menu's match confirmation enters it.
        private static CGameSeat SeatedInTheLobby()
        {
            Session.StartToMainMenu();
            if (CProfileController.GetInstance().GetAllProfiles().Count == 0)
            {
                CProfileController.GetInstance().CreateProfile("Ann");
            }
            Session.JoinWithTheKeyboard();
            CGameState.ChangeState<CNetworkedLobbyState>();
            EngineLoop.Run(5);
            return CGameController.GetInstance().GetAllGameSeats()[0];
        }

        // Ready in the lobby: the match loads its first level, whose objects are placed as the level scene holds them.
        private static void ReadyIntoTheLevel(params string[] levelObjects)
        {
            BackEndEvents.OnBackEndLevelLoaded.Unregister(s_placeLevel);
            s_placeLevel = lvl =>
            {
                CMatchController match = CMatchController.GetInstance();
                if (match.IsInMatch() && !match.PlayThruEnded() && lvl == match.GetCurrentLevel())
                {
                    foreach (string o in levelObjects)
                    {
                        UnityEngine.Object.Instantiate(Resources.Load(o));
                    }
                }
            };
            BackEndEvents.OnBackEndLevelLoaded.Register(s_placeLevel);
            CWidget frame = GameObject.Find("frame0").GetComponent<CWidget>();
            Session.Click(frame.FindTagged("btnHotKeyA"));
            Session.Click(frame.FindTagged("Ready1"));
            EngineLoop.Run(300);
        }

        [Fact]
        public void ASeatedPlayerBuildsAHeroReadiesAndTheMatchEntersItsFirstLevel()
        {
            CGameSeat seat = SeatedInTheLobby();
            IProfile ann = seat.Profile;
            ann.GiveItem(CItemController.GetInstance().GetItemDescription("R_WEAPON_DG_12"));
            ann.GiveItem(CItemController.GetInstance().GetItemDescription("WE_Cruel"));
            CWidget frame = GameObject.Find("frame0").GetComponent<CWidget>();

            // A new player starts on the class page: one class on, confirmed with the A hot key.
            Session.Click(frame.FindTagged<CGenericList>("buildList").m_rightButton);
            Session.Click(frame.FindTagged("btnHotKeyA"));
            // The weapon page lists Ann's daggers; then the weapon enchantments.
            Session.Click(frame.FindTagged("btnWeapon"));
            Session.Click(frame.Find(w => w.name == "R_WEAPON_DG_12"));
            Session.Click(frame.FindTagged("btnWeaponEnchant"));
            Session.Click(frame.Find(w => w.name == "WE_Cruel"));
            Assert.Equal(0, CMatchController.GetInstance().GetCurrentBlock());
            Assert.False(CMatchController.GetInstance().IsInMatch());

            Session.Click(frame.FindTagged("Ready1"));
            EngineLoop.Run(300);

            Assert.IsType<CNetworkedGameState>(CGameState.ActualState);
            Assert.True(CMatchController.GetInstance().IsInMatch());
            Assert.Equal(CMatchController.GetInstance().GetCurrentLevel(), Application.loadedLevelName);
            Assert.Equal(ECharacterClass.ROGUE, seat.BuildDefinition.CharacterClass);
            Assert.Equal("R_WEAPON_DG_12", seat.BuildDefinition.WeaponName);
            Assert.Equal("WE_Cruel", seat.BuildDefinition.WeaponEnchantName);
            Assert.Null(GameObject.Find("Lobby(Clone)"));
        }

        [Fact]
        public void OfflineWithHintsOnTheFirstHelpPopUpOpensOnceAndDontShowIsKeptForTheNextRun()
        {
            SeatedInTheLobby();
            CGameOptionController.HelpHint = true; // the game options' help hints
            ReadyIntoTheLevel("Level/Arena", "HelpSystem");
            CWidget popUp = GameObject.Find("HelpPopUp(Clone)").GetComponent<CWidget>();
            Assert.False(popUp.IsActive);

            // The basic group's two pages open once the level has run a while; the game waits meanwhile.
            EngineLoop.Run(6 * 60);
            Assert.True(popUp.IsActive);
            Assert.Equal(0f, Time.timeScale);
            Assert.NotNull(popUp.Find(w => w.name == "Basic_0(Clone)"));
            EngineLoop.Run(30);
            Session.Click(popUp.FindTagged("btnContinue"));
            Assert.NotNull(popUp.Find(w => w.name == "Basic_1(Clone)"));
            EngineLoop.Run(30);
            Session.Click(popUp.FindTagged("btnDontShow"));
            EngineLoop.Run(60);
            Assert.Null(GameObject.Find("HelpPopUp(Clone)"));
            Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(CHelpSystem)));
            Assert.Equal(1f, Time.timeScale);
            Assert.False(CGameOptionController.HelpHint);

            // The program ends and starts again: the next level's help system shows nothing.
            Session.Restart();
            SeatedInTheLobby();
            ReadyIntoTheLevel("Level/Arena", "HelpSystem");
            Assert.False(CGameOptionController.HelpHint);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(CHelpSystem)));
            Assert.Null(GameObject.Find("HelpPopUp(Clone)"));
        }

        // The heroes reach the level's exit (its CChangeLevelFilter starts the director's move to the next block).
        private static CWidget WinTheBlock()
        {
            CGameDirector.GetInstance().StartGotoNextBlock();
            EngineLoop.Run(300);
            return GameObject.Find("Scoreboard(Clone)").GetComponent<CWidget>();
        }

        [Fact]
        public void AfterABlockTheScoreboardShowsTheResultAndAContinueVoteLoadsTheNextLevel()
        {
            CGameSeat seat = SeatedInTheLobby();
            ReadyIntoTheLevel("Level/Arena");
            seat.GameplayInfo.EnemyKills = 3; // what the block's fights counted
            seat.GameplayInfo.Coins = 50;

            CWidget scoreboard = WinTheBlock();

            Assert.IsType<CScoreboardState>(CGameState.ActualState);
            Assert.Equal("<3", scoreboard.FindTagged<CLabel>("EnemyKills0").TextCode.ToString());
            Assert.Equal("<50", scoreboard.FindTagged<CLabel>("lblProfileGold0").TextCode.ToString());
            Assert.Equal(3, seat.Profile.Statistics.RegularMonstersKilled);
            Assert.Equal(50, seat.Profile.Gold);

            Session.Click(scoreboard.FindTagged("continue0"));
            EngineLoop.Run(300);

            Assert.IsType<CNetworkedGameState>(CGameState.ActualState);
            Assert.Equal(1, CMatchController.GetInstance().GetCurrentBlock());
            Assert.Equal("Alpha-Arcane-Block2 [Build]", Application.loadedLevelName);
        }

        [Fact]
        public void AfterTheLastBlockTheStarsGoUpContinueIsOffAndALobbyVoteResetsTheMatchInTheLobby()
        {
            CGameSeat seat = SeatedInTheLobby();
            // The host's match settings: one difficulty up from the default.
            Session.Click(GameObject.Find("Lobby(Clone)").GetComponent<CWidget>().FindTagged("btnMatchSettings"));
            CWidget settings = GameObject.Find("MatchSettings(Clone)").GetComponent<CWidget>();
            Session.Click(settings.FindTagged("btnDiffcultyRightButton"));
            Session.Click(settings.FindTagged("MatchSettingsBackButton"));
            Assert.Equal(1, CMatchController.GetInstance().DifficultyObject.Level);
            ReadyIntoTheLevel("Level/Arena");
            Session.Click(WinTheBlock().FindTagged("continue0"));
            EngineLoop.Run(300);
            Session.Click(WinTheBlock().FindTagged("continue0"));
            EngineLoop.Run(300);
            Assert.Equal(0, seat.Profile.Stars);

            CWidget scoreboard = WinTheBlock();

            Assert.True(CMatchController.GetInstance().PlayThruEnded());
            Assert.Equal(1, seat.Profile.Stars);
            Assert.Equal(1, scoreboard.FindTagged("pti0").FindTagged<CNumericLabel>("lblProfileStars").Value); // Ann's ticket
            Assert.Equal(1, seat.Profile.Statistics.DungeonsCleared);
            Assert.False(scoreboard.FindTagged("continue0").IsActive);

            Session.Click(scoreboard.FindTagged("backToLobby0"));
            EngineLoop.Run(300);

            Assert.IsType<CNetworkedLobbyState>(CGameState.ActualState);
            Assert.Equal("MainMenu", Application.loadedLevelName);
            Assert.Equal(0, CMatchController.GetInstance().GetCurrentBlock());
            Assert.False(CMatchController.GetInstance().PlayThruEnded());
            Assert.NotNull(GameObject.Find("Lobby(Clone)"));
        }

        // The cue the music director last began, and the one cue the FMOD stand-in's music system has active.
        private static void Playing(string cue)
        {
            Assert.Equal(cue, CBGMDirector2.m_instance.GetCurrentCue());
            Dictionary<string, FMOD.MusicPrompt> prompts = (Dictionary<string, FMOD.MusicPrompt>)typeof(CFMODManager).GetField("m_musicPrompts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(new[] { cue.ToUpper() }, prompts.Where(p => { bool active = false; p.Value.isActive(ref active); return active; }).Select(p => p.Key));
        }

        // Through a DMT match from the program's start, each theme the first scene's music director reaches begins its
        // cue and the one before ends; the main menu level's theme then plays the lobby's and the main menu's cues, and in
        // a hosted match's lobby the cue goes out through RPC_BeginCue.
        [Fact]
        public void TheMusicDirectorBeginsTheBlocksBossScoreboardAndMainMenuCues()
        {
            CGameSeat seat = SeatedInTheLobby();
            CNetworkController.GetInstance();
            List<string> errors = new List<string>();
            Application.RegisterLogCallback((text, stack, type) => { if (type != LogType.Log && type != LogType.Warning) errors.Add(text); });
            CMatchController.GetInstance().PlayThru = EPlayThru.DMT; // the host's match settings
            ReadyIntoTheLevel("Level/Arena");
            Playing("Music/DT_Block1");
            CWidget scoreboard = WinTheBlock();
            Playing("Music/Scoreboard_Heroes");
            Session.Click(scoreboard.FindTagged("continue0"));
            EngineLoop.Run(300);
            Playing("Music/DT_Block2");
            Session.Click(WinTheBlock().FindTagged("continue0"));
            EngineLoop.Run(300);
            Assert.Equal("DMTBossLevel", Application.loadedLevelName);
            Playing("Music/DT_Boss");
            Session.Click(WinTheBlock().FindTagged("backToLobby0"));
            EngineLoop.Run(300);
            Assert.Equal("MainMenu", Application.loadedLevelName);
            Playing("Music/Lobby");

            // The player leaves the lobby for the main menu, takes a seat again and hosts a DMT match.
            IProfile ann = seat.Profile;
            CGameController.GetInstance().DeactivateSeat(seat, EDeactivationReason.PLAYER_CHOICE);
            EngineLoop.Run(5);
            Playing("Music/MainMenu");
            Session.Seat(ann);
            EngineLoop.Run(5);
            foreach (string button in new[] { "playOptions", "createNetworked", "playdmt", "btnConfirmGameSettings" })
            {
                Session.Click(button);
            }
            Assert.True(Network.isServer);
            Playing("Music/Lobby");
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }
}
