using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // What the main menu keeps of a player's data, run from the start of the program: profiles, options, input mappings
    // and localized text. Each test runs the program in a folder of its own (the files "beside the program" land there)
    // and deletes it afterwards.
    public class ProfilesTests : IDisposable
    {
        private readonly string m_oldDirectory;
        private readonly string m_directory;

        public ProfilesTests()
        {
            Session.New();
            m_oldDirectory = Directory.GetCurrentDirectory();
            m_directory = Path.Combine(Path.GetTempPath(), "profiles-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_directory);
            Directory.SetCurrentDirectory(m_directory);
        }

        public void Dispose()
        {
            try
            {
                EngineLoop.Reset(); // the program's last writes land in the test's folder
            }
            finally
            {
                Directory.SetCurrentDirectory(m_oldDirectory);
                CRosettaStone.ChangeCulture(null);
                Directory.Delete(m_directory, true);
            }
        }

        private static void TypeText(string text)
        {
            foreach (char c in text)
            {
                Input.SetKey(KeyCode.LeftShift, char.IsUpper(c));
                Session.Press((KeyCode)char.ToLowerInvariant(c));
            }
            Input.SetKey(KeyCode.LeftShift, false);
            EngineLoop.Step();
        }

        // A player drops in with the keyboard and a new profile: the profile selection, its create popup, the input
        // dialog; the main menu then shows.
        private static void JoinWithNewProfile(string name)
        {
            Session.Press(KeyCode.Return);
            EngineLoop.Run(3);
            Session.Press(KeyCode.S); // from the empty ticket page to "Create new profile"
            Session.Press(KeyCode.Return);
            Session.Press(KeyCode.Return); // the name box takes the keys
            TypeText(name);
            Session.Press(KeyCode.Return);
            Session.Press(KeyCode.S); // to "Confirm"
            Session.Press(KeyCode.Return);
            Session.Press(KeyCode.Return);
            EngineLoop.Run(3);
            Assert.NotNull(GameObject.Find("MainMenu(Clone)"));
        }

        [Fact]
        public void CreatePopupRefusesEmptyOrTakenNamesAndItsProfileIsSavedForTheNextStartUntilDeletedOnTheProfileScreen()
        {
            List<string> errors = new List<string>();
            Application.LogCallback keep = (text, stack, type) =>
            {
                if (type == LogType.Error || type == LogType.Exception)
                {
                    errors.Add(text);
                }
            };
            Application.RegisterLogCallback(keep);
            Session.StartToMainMenu();
            // A player drops in with a pad: the profile selection opens on the empty ticket page, where A selects nothing,
            // and the stick goes down to "Create new profile".
            CriticalInput.NativeMethods.ConnectPad(0, true);
            Session.PressPad(0, 0);
            EngineLoop.Run(3);
            Session.PressPad(0, 0);
            Session.PushPadDown(0);
            Session.PressPad(0, 0);
            GameObject popup = GameObject.Find("CreateNewProfile(Clone)");
            Assert.Equal("Maximum name size: 16", popup.GetComponentsInChildren<CLabel>().Single(l => l.m_tag == "lblLimit").Text);

            // An empty name is refused with its message, and confirming it creates nothing.
            Session.Press(KeyCode.Return);
            CLabel error = popup.transform.Find("3_lblError").GetComponent<CLabel>();
            Assert.True(error.IsActive);
            Assert.Equal("The name is too short.", error.Text);
            Session.Click("btnComfirmCreateNewProfile");
            Assert.NotNull(GameObject.Find("CreateNewProfile(Clone)"));
            Assert.Empty(CProfileController.GetInstance().GetAllProfiles());

            TypeText("Bob");
            Session.Click("btnComfirmCreateNewProfile");
            Assert.Null(GameObject.Find("CreateNewProfile(Clone)"));
            Session.Press(KeyCode.Return); // the keyboard is Bob's input
            IProfile bob = CGameController.GetInstance().GetFirstLocalPlayer().Profile;
            Assert.Equal("Bob", bob.ProfileName());

            // Buying saves the profile with the gold left and the item.
            IItemDescription armour = CItemController.GetInstance().GetItemDescription("M_ARMOR_17");
            Assert.False(bob.HasItem(armour));
            bob.Gold = armour.GoldCost + 250;
            CItemController.GetInstance().BuyItem(bob, armour);
            Session.Restart();

            Application.RegisterLogCallback(keep);
            Session.StartToMainMenu();
            Session.Press(KeyCode.Return);
            EngineLoop.Run(3);
            Assert.NotNull(GameObject.Find("ProfileTicket_of_Bob"));

            // A name already taken is refused with its message.
            Session.Press(KeyCode.S); // from Bob's ticket to "Create new profile"
            Session.Press(KeyCode.Return);
            Session.Press(KeyCode.Return);
            TypeText("Bob");
            Session.Click("btnComfirmCreateNewProfile");
            Assert.Equal("A profile with this name already exists.", GameObject.Find("MessageBox(Clone)/0_msg").GetComponent<CLabel>().Text);
            IProfile saved = CProfileController.GetInstance().GetAllProfiles().Single();
            Assert.Equal(bob.GetGUID(), saved.GetGUID());
            Assert.Equal(250, saved.Gold);
            Assert.True(saved.HasItem(armour));

            // X on the profile screen deletes the selected profile once the player confirms; it is gone at the next start.
            Session.Click("dialogConfirm");
            Session.Click("btnBackCreateNewProfile");
            Session.Press(KeyCode.W); // from "Create new profile" up to the tickets
            Session.Press(KeyCode.Space);
            Assert.Equal("Delete profile Bob ?", GameObject.Find("confirmationDialog(Clone)/msg").GetComponent<CLabel>().Text);
            Session.Click("dialogCancel");
            Assert.NotNull(GameObject.Find("ProfileTicket_of_Bob"));
            Session.Press(KeyCode.Space);
            Session.Press(KeyCode.Return);
            Assert.Null(GameObject.Find("ProfileTicket_of_Bob"));
            Assert.Empty(errors); // "Propagate null style" among them: each view is styled before it is first drawn
            Session.Restart();

            Session.StartToMainMenu();
            Assert.Empty(CProfileController.GetInstance().GetAllProfiles());
        }

        [Fact]
        public void OptionsChosenOnTheOptionsScreenAreWrittenWhenTheProgramEndsAndReadAtTheNextStart()
        {
            Session.StartToMainMenu();
            Assert.Equal("en", CRosettaStone.CurrentCulture.Name);
            JoinWithNewProfile("Jess"); // S typed into the name box is text, not a move
            Session.Click("gameOptions");
            CLabel title = GameObject.Find("GameOptions(Clone)/1_language/0_title").GetComponent<CLabel>();
            Assert.Equal("Language", title.Text);

            Session.Press(KeyCode.D); // language: English -> French
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.A); // music: 7 -> 6
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.D); // effects: 7 -> 8
            Session.Press(KeyCode.S);
            Session.Press(KeyCode.Return); // help hints: off
            Assert.Equal("Langue", title.Text);
            Assert.False(Session.Shown<CCheckBox>("cbxHelpHint").FindTagged("iconChecked").IsActive);
            Session.Restart();
            Assert.True(File.Exists("dungeonland.opt"));

            CRosettaStone.ChangeCulture(null);
            Program.BuildFirstScene();
            EngineLoop.Step();
            Assert.Equal("fr", CGameOptionController.Culture.Name);
            Assert.Equal("fr", CRosettaStone.CurrentCulture.Name);
            Assert.Equal(6, CGameOptionController.MusicVolume);
            Assert.Equal(8, CGameOptionController.FxVolume);
            Assert.False(CGameOptionController.HelpHint);
        }

        [Fact]
        public void RemappedKeyIsSavedLoadedAtTheNextStartAndRestoringDefaultsWritesTheDefaults()
        {
            Session.StartToMainMenu();
            JoinWithNewProfile("Bob");
            Session.Click("gameOptions");
            Session.Click("btnControls");

            // The keyboard's (first column's) cell on the Action row is chosen (as the mouse does) and remapped to K.
            CPageSelection table = GameObject.Find("ControlsOverlay(Clone)/2_grid").GetComponent<CPageSelection>();
            CLabel row = GameObject.Find("ControlsOverlay(Clone)/1_rowTitles").GetComponentsInChildren<CLabel>().Single(l => l.Text == "Action");
            int cell = int.Parse(row.name) * table.m_columns;
            Assert.Equal("F", table.GetChild(cell).GetComponent<CLabel>().Text);
            table.CurrentSelection = cell;
            Session.Press(KeyCode.Return);
            Assert.Equal("Press a key for Action", GameObject.Find("RemapDialog(Clone)/0_msg").GetComponent<CLabel>().Text);
            Session.Press(KeyCode.K);
            EngineLoop.Step();
            Assert.Null(GameObject.Find("RemapDialog(Clone)"));
            Assert.Equal("K", table.GetChild(cell).GetComponent<CLabel>().Text);
            Session.Click("btnQuitControls");
            Assert.Contains("ACTION_BTN=keycodeButton(K)\n", File.ReadAllText("Input-0-gameplay_.cfg"));
            Session.Restart();

            Session.StartToMainMenu();
            IInput keyboard = CInputController.GetInstance().GetAllInputs()[0];
            Assert.Equal("keycodeButton(K)", keyboard.GetGameplayMapping().GetButton(EInputButtons.ACTION_BTN).Serialize());

            JoinWithNewProfile("Tom");
            Session.Click("gameOptions");
            Session.Click("btnControls");
            Session.Click("btnRestoreDefaults");
            Session.Click("dialogConfirm");
            Session.Click("btnQuitControls");
            Assert.Contains("ACTION_BTN=keycodeButton(F)\n", File.ReadAllText("Input-0-gameplay_.cfg"));
        }

        [Fact]
        public void SavedEvilPointsCountOnceInTheCareerEvilLoadedAtTheNextStart()
        {
            Session.StartToMainMenu();
            IProfile bob = CProfileController.GetInstance().CreateProfile("Bob");
            bob.EvilPoints = 40;
            CProfileController.GetInstance().WriteToDisk(bob);
            Session.Restart();

            Session.StartToMainMenu();
            IProfile saved = CProfileController.GetInstance().GetAllProfiles().Single();
            Assert.Equal(40, saved.EvilPoints);
            Assert.Equal(40, saved.Statistics.CareerEvil);
        }

        [Fact]
        public void ShippedTextsCoverTheStartAndMainMenuViewsInEverySupportedCulture()
        {
            string[] views = { "Splashs/DungeonLandPresentation", "MainMenu", "PlayOptions", "BlockOptions", "DifficultyOptions", "ServerList", "GameOptions", "ControlsOverlay", "RemapDialog", "SelectProfileNew", "CreateNewProfile", "selectInputDialog", "confirmationDialog", "MessageBox", "PartyProfileWindow", "StarsTutorial" };
            List<string> codes = new List<string>();
            foreach (string view in views)
            {
                string json = File.ReadAllText(Path.Combine(Resources.Root, view + ".json"));
                foreach (Match m in Regex.Matches(json, "\"m_textCode\": \"([^\"<]+)"))
                {
                    codes.Add(m.Groups[1].Value);
                }
            }
            Assert.Contains("MENU_OPTIONS", codes);

            foreach (CultureInfo culture in CRosettaStone.PossibleCultures)
            {
                CRosettaStone.ChangeCulture(culture);
                Assert.All(codes, code => Assert.NotEqual(CRosettaStone.NOT_FINDED_ERROR, CRosettaStone.Interpret(code)));
            }

            CRosettaStone.ChangeCulture(CultureInfo.GetCultureInfo("en"));
            Assert.Equal("Options", CRosettaStone.Interpret("MENU_OPTIONS"));
            Assert.Equal("Maximum name size: 16", CRosettaStone.Interpret("MaximumProfileNameSize<16"));
            CRosettaStone.ChangeCulture(CultureInfo.GetCultureInfo("de"));
            Assert.Equal("Optionen", CRosettaStone.Interpret("MENU_OPTIONS"));
            Assert.Equal(CRosettaStone.NOT_FINDED_ERROR, CRosettaStone.Interpret("NO_SUCH_CODE"));
        }
    }
}
