using System.Collections.Generic;
using System.Linq;
using SharpPIGS;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // The item shop (gold), the real-money store (bundles through the unpaid store stand-in) and achievements, driven
    // from the program's start: the main menu's buttons open the shop, its pages and dialogs sell.
    public class ShopTests
    {
        private readonly List<string> m_log = new List<string>();

        public ShopTests()
        {
            Session.New();
            Application.RegisterLogCallback((text, stack, type) => m_log.Add(type + ": " + text));
        }

        // The program from its start to the main menu, with these players seated as the party toolbar seats them.
        private IProfile[] StartAtMainMenu(params string[] players)
        {
            Session.StartToMainMenu();
            IProfile[] profiles = new IProfile[players.Length];
            for (int i = 0; i < players.Length; i++)
            {
                profiles[i] = CProfileController.GetInstance().CreateProfile(players[i]);
                Session.Seat(profiles[i]);
            }
            EngineLoop.Step(); // someone sits: the main menu replaces the wallpaper
            m_log.Clear();
            return profiles;
        }

        // The shop tab's element whose name (or bundle name) label shows this code: picked as a double click picks it.
        private static void Pick(string code)
        {
            CTabOrganizer tabs = Session.Shown<CTabOrganizer>("shop_tabs");
            for (int i = 0; i < tabs.ChildsCount; i++)
            {
                CPageSelection page = (CPageSelection)tabs.GetChild(i);
                for (int j = 0; j < page.ChildsCount; j++)
                {
                    CWidget element = page.GetChild(j);
                    CLabel name = element.FindTagged<CLabel>("lblName") ?? element.FindTagged<CLabel>("lblBundleName");
                    if (code.Equals(name.TextCode))
                    {
                        tabs.Selection = i;
                        page.SendEvent(new CWidgetSelectedEvent(page, element));
                        EngineLoop.Step();
                        return;
                    }
                }
            }
            Assert.Fail("the shop lists no " + code);
        }

        [Fact]
        public void ShopFromTheMainMenuSellsAnItemForGoldAndRefusesOneUnaffordableOrOwned()
        {
            IProfile ann = StartAtMainMenu("Ann")[0];
            ann.Gold = 2000;
            CItemController catalogue = CItemController.GetInstance();
            IItemDescription staff = catalogue.GetItemDescription("M_WEAPON_FR_05");
            IItemDescription daggers = catalogue.GetItemDescription("R_WEAPON_DG_12");

            Session.Click("itemShop"); // its weapon tab lists 17 weapons: the catalogue sorts more than a few of a kind
            Assert.True(CItemShopController.IsOpened());
            Pick("M_WEAPON_FR_05");
            Session.Click("btnBuy");

            Assert.Equal(500, ann.Gold);
            Assert.True(ann.HasItem(staff));
            EngineLoop.Step();
            Assert.Null(Session.Shown<CButton>("btnBuy")); // the dialog closed

            // Too dear: the dialog's buy button is off, and the controller refuses the sale.
            Pick("R_WEAPON_DG_12");
            Assert.Null(Session.Shown<CButton>("btnBuy"));
            catalogue.BuyItem(ann, daggers);
            Assert.Equal(500, ann.Gold);
            Assert.False(ann.HasItem(daggers));
            Session.Click("btnDialogBack");
            // Owned already: refused whatever the gold.
            ann.Gold = 5000;
            Pick("M_WEAPON_FR_05");
            Assert.Null(Session.Shown<CButton>("btnBuy"));
            catalogue.BuyItem(ann, staff);
            Assert.Equal(5000, ann.Gold);

            // The sale was saved: a new session reads it back from the cloud.
            Session.Forget(typeof(CProfileController));
            IProfile saved = CProfileController.GetInstance().GetAllProfiles().Single();
            Assert.Equal(500, saved.Gold);
            Assert.True(saved.HasItem(staff));
            Assert.DoesNotContain(m_log, line => line.StartsWith("Exception") || line.StartsWith("Error"));
        }

        // The shop's item page with the keyboard alone: D and A move along a row, and A on the first page's first
        // column leaves the cursor where it is.
        [Fact]
        public void ShopsItemPageIsBrowsedWithTheKeys()
        {
            Session.StartToMainMenu();
            CProfileController.GetInstance().CreateProfile("Ann");
            Session.JoinWithTheKeyboard();
            Session.Click("itemShop");
            CTabOrganizer tabs = Session.Shown<CTabOrganizer>("shop_tabs");
            CPageSelection page = (CPageSelection)tabs.GetChild(tabs.Selection);

            Session.Press(KeyCode.D);
            Assert.Equal(1, page.CurrentSelection);
            Session.Press(KeyCode.A);
            Session.Press(KeyCode.A);
            Assert.Equal(0, page.CurrentSelection);
        }

        [Fact]
        public void UnpaidStoreRefusesABundleAndOneTheTestMarksOwnedGivesItsItemsToEveryProfile()
        {
            Session.StartToMainMenu();
            IProfile[] players = { CProfileController.GetInstance().CreateProfile("Ann"), CProfileController.GetInstance().CreateProfile("Bob") };
            Session.JoinWithTheKeyboard(); // Ann takes the keyboard
            m_log.Clear();
            IItemDescription bundled = CItemController.GetInstance().GetItemDescription("M_WEAPON_FR_03");
            Assert.True(CGameController.GetInstance().IsFreeToPlay());
            Assert.Equal(new[] { EPlayThru.DMT, EPlayThru.DM_MODE }, CPlayThru.GetAllPlayablePlaythrus().Select(p => p.GetPlayThruType()));

            Session.Click("btnStoreDLC");
            Pick("BUNDLE_MAGE_WEAPON_01");
            CBuyBundleDialogInfoSetter dialog = (CBuyBundleDialogInfoSetter)Object.FindObjectsOfType(typeof(CBuyBundleDialogInfoSetter)).Single();
            Assert.Equal("<1.99 USD", dialog.Widget.FindTagged<CLabel>("lblBundlePrice").TextCode);
            CWidget buy = Session.Shown<CWidget>("btnBuy"); // pressed as Session.Click does, without its frames
            buy.DefaultIteract(CInterfaceCursorProvider.GetRelatedCursor(buy));

            // The purchase was handed to Steam and the shop waits under the Steam overlay's cover. On a later frame Steam
            // answers that the user declined: the cover lifts and the shop takes the keyboard again. Nothing completes it.
            Assert.NotNull(Session.Shown<CLabel>("lblWaiting"));
            EngineLoop.Run(5);
            Assert.Null(Session.Shown<CLabel>("lblWaiting"));
            Session.Press(KeyCode.Return); // the bundle under the cursor
            Assert.Single(Object.FindObjectsOfType(typeof(CBuyBundleDialogInfoSetter)));
            CIGSOffersRepository.GetInstance().RefreshPigsData();
            CProfileController.GetInstance().ResolveBundledItems();
            Assert.False(bundled.Bundle.IsOwned);
            Assert.All(players, p => Assert.False(p.HasItem(bundled)));

            PIGSContext.MarkOwnedForTest("MAGE_WEAPON_01");
            CIGSOffersRepository.GetInstance().RefreshPigsData();
            CProfileController.GetInstance().ResolveBundledItems();
            Assert.All(players, p => Assert.True(p.HasItem(bundled)));
            Assert.DoesNotContain(m_log, line => line.StartsWith("Exception") || line.StartsWith("Error"));
        }

        [Fact]
        public void AchievementsUnlockThroughSteamOnAPurchaseAndOnProfileSaveAndLoad()
        {
            new GameObject("Steam").AddComponent<CSteam>().InitSteam();
            IAchievement shopper = CAchievement.GetAchievement(EAchievements.K_WINDOW_SHOPPER);
            IAchievement loot = CAchievement.GetAchievement(EAchievements.K_MY_FIRST_LOOT);
            CItemController catalogue = CItemController.GetInstance();

            IProfile ann = CProfileController.GetInstance().CreateProfile("Ann"); // saved with no gold: no loot yet
            Assert.False(loot.IsUnlocked());
            ann.Gold = 6000;
            catalogue.BuyItem(ann, catalogue.GetItemDescription("M_Helmet_02"));
            Assert.True(shopper.IsUnlocked());
            Assert.True(loot.IsUnlocked()); // the save after the sale: 5400 gold + 600 spent is over 5000

            // Loading the saved profile in a new session awards it again.
            Assert.True(loot.Reset());
            Session.Forget(typeof(CProfileController));
            CProfileController.GetInstance().GetAllProfiles();
            Assert.True(loot.IsUnlocked());
        }
    }
}
