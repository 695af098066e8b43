using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SharpPIGS;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // The game's code through the library stand-ins: Steam (cloud, achievements), the store (PIGS), the debug console's
    // compiler, FMOD, the native pad plugin and the HTTP client.
    public class LibrariesTests
    {
        public static int s_consoleResult;

        private readonly List<string> m_log = new List<string>();

        public LibrariesTests()
        {
            Session.New();
            Application.RegisterLogCallback((text, stack, type) => m_log.Add(type + ": " + text));
        }

        // The scene's CSteam, signed in as the bootstrap state does it.
        private static void StartSteam()
        {
            new GameObject("Steam").AddComponent<CSteam>().InitSteam();
            Assert.True(CSteam.IsInitialized());
        }

        [Fact]
        public void ProfileSavedToSteamCloudLoadsInANewSession()
        {
            StartSteam();

            IProfile created = CProfileController.GetInstance().CreateProfile("Ann");
            // A new session: the controller reads every profile back from the cloud.
            Session.Forget(typeof(CProfileController));
            IList<IProfile> loaded = CProfileController.GetInstance().GetAllProfiles();

            Assert.Single(loaded);
            Assert.Equal("Ann", loaded[0].ProfileName());
            Assert.Equal(created.GetGUID(), loaded[0].GetGUID());
        }

        [Fact]
        public void AchievementUnlocksAndResetsThroughSteamStats()
        {
            StartSteam();
            IAchievement achievement = new CSteamAchievementProvider().Provide(default(EAchievements));

            Assert.False(achievement.IsUnlocked());
            Assert.True(achievement.Unlock(true));
            Assert.True(achievement.IsUnlocked());
            Assert.True(achievement.Reset());
            Assert.False(achievement.IsUnlocked());
        }

        [Fact]
        public void StoreListsOffersButNothingIsOwnedUnlessATestMarksIt()
        {
            StartSteam();
            CIGSOffersRepository repository = CIGSOffersRepository.GetInstance();
            repository.RefreshPigsData();
            IItemBundle spawners = repository.ItemBundleRepository.__onlyUseOnGetDescription__GetItemBundle("_nullArmorEnchant", "SPAWNER_PACK");

            Assert.Equal("2.24 USD", spawners.Price);
            Assert.Equal(25, spawners.Discount);
            Assert.True(spawners.Buy()); // the purchase starts...
            repository.RefreshPigsData();
            Assert.False(spawners.IsOwned); // ...and never completes
            Assert.False(repository.PassportRepository.GetAllPassportBundles()[0].IsOwned);

            PIGSContext.MarkOwnedForTest("SPAWNER_PACK");
            repository.RefreshPigsData();
            Assert.True(spawners.IsOwned);
        }

        [Fact]
        public void ConsoleRunsAPageThatCompilesAndReportsTheErrorsOfOneThatDoesNot()
        {
            CIngameConsole.ExecuteCode("Game.Tests.LibrariesTests.s_consoleResult = 6 * 7;");
            Assert.Equal(42, s_consoleResult);
            Assert.DoesNotContain(m_log, line => line.StartsWith("Error"));

            CIngameConsole.ExecuteCode("int broken = ;");
            Assert.Contains(m_log, line => line.StartsWith("Error") && line.Contains("error CS"));
        }

        [Fact]
        public void FmodPlaysAndStopsAnEventOfALoadedProjectAndReportsAnUnknownOne()
        {
            string root = Path.Combine(Path.GetTempPath(), "libs-tests-" + Guid.NewGuid().ToString("N"), "Resources");
            Directory.CreateDirectory(Path.Combine(root, "CriticalSounds"));
            File.WriteAllText(Path.Combine(root, "CriticalSounds", "test.fev.bytes"), "test/feedback/click\ntest/feedback/hit\n");
            Resources.Root = root;
            CFMODManager.isDebugging = true;
            try
            {
                CFMODManager.StaticInitialization();
                Assert.True(CFMODManager.m_initialized);

                FMOD.Event hit = CFMODManager.PlayEvent("test/feedback/hit");
                Assert.True(CFMODManager.isPlaying(hit));
                Assert.True(CFMODManager.UpdateEvent(hit, Vector3.zero));
                hit.stop();
                Assert.False(CFMODManager.isPlaying(hit));

                Assert.Null(CFMODManager.PlayEvent("test/feedback/unknown"));
                Assert.Contains(m_log, line => line.StartsWith("Error") && line.Contains("ERR_EVENT_NOTFOUND"));
            }
            finally
            {
                CFMODManager.Shutdown();
                CFMODManager.isDebugging = false;
                Resources.Root = null;
                Directory.Delete(Path.GetDirectoryName(root), true);
            }
        }

        [Fact]
        public void PadWithNoDeviceHasItsButtonsAndAxesMappedAndReadsNothing()
        {
            IInput pad = CUnityInput.GetKeyJoystic(1);

            Assert.False(pad.IsConnected);
            Assert.Equal(10, pad.GetMyButtons().Count);
            Assert.Equal(12, pad.GetMyAxis().Count);
            Assert.Equal(Vector2.zero, pad.GetAxis(EInputAxis.AXIS_1));
            Assert.False(pad.GetButtonDown(EInputButtons.ROLL_BTN));
        }

        [Fact]
        public void HttpServiceGetReadsTheWholeBody()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string request = null;
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StringBuilder head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        head.Append((char)stream.ReadByte());
                    }
                    request = head.ToString();
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 11\r\nConnection: close\r\n\r\nhello store");
                    stream.Write(answer, 0, answer.Length);
                }
            });
            try
            {
                CWWWHTTPService service = new CWWWHTTPService();
                service.SetUserAgent("tests");

                Assert.Equal("hello store", service.GET("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/offers"));
                server.Wait();
                Assert.Contains("User-Agent: tests", request);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
