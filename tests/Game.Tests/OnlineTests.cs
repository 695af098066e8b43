/*
 * Each test gets a fresh Session and its own temporary directory, which Dispose deletes
 * afterwards. RunUntil steps the engine loop with short real sleeps so that socket work can move
 * forward between frames. Rig writes a rig file into that directory and adds CRigConfiguration to
 * an inactive object, so the file path is already set when the component wakes. Tests that read
 * console output or register back-end events restore the console and unregister the handlers in
 * finally blocks, so later tests start unaffected.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // Online and LAN on the networking stand-in (one process, no peers): hosting a match, the server list,
    // the rig file, LAN discovery over loopback and the connection test. No address but 127.0.0.1 is used.
    public class OnlineTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every test instance gets its own
        /// directory and never shares a rig file with another run.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "online-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one.
        /// </summary>
        public OnlineTests()
        {
            Session.New();
            Directory.CreateDirectory(m_dir);
        }

        /// <summary>
        /// xUnit calls this after each test; the recursive delete also removes rig.txt.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        // Frames with a little real time between them, for what happens on sockets; at most p_frames frames.
        private static void RunUntil(Func<bool> p_done, int p_frames)
        {
            // The condition is checked before each step, so nothing runs if p_done is already
            // true; 300 frames mean at least 1.5 s of sleeping.
            for (int i = 0; i < p_frames && !p_done(); i++)
            {
                EngineLoop.Step();
                Thread.Sleep(5);
            }
        }

        // The rig's configuration component as the rig scene holds it, reading the given file.
        private CRigConfiguration Rig(string p_text)
        {
            // Every call uses the same name, so a second call in one test overwrites the first
            // file.
            string file = Path.Combine(m_dir, "rig.txt");
            File.WriteAllText(file, p_text);
            GameObject go = new GameObject("Rig");
            // While the object is inactive, Awake is held back until m_configFile is set;
            // SetActive(true) then wakes the component with the file in place.
            go.SetActive(false);
            CRigConfiguration rig = go.AddComponent<CRigConfiguration>();
            rig.m_configFile = file;
            go.SetActive(true);
            return rig;
        }

        [Fact]
        public void AHostedMatchIsRegisteredWithItsRoomAsTheCommentAndStartsItsFirstLevel()
        {
            // The console is captured so the test can look for the game's printed message and make
            // sure no exception text was printed.
            TextWriter oldOut = Console.Out;
            StringWriter log = new StringWriter();
            bool started = false, synced = false;
            Action onStarted = () => started = true, onSynced = () => synced = true;
            // The level name is ignored: whatever level the back end loads, the Arena resource is
            // placed.
            Action<string> placeLevel = lvl => UnityEngine.Object.Instantiate(Resources.Load("Level/Arena"));
            Console.SetOut(log);
            BackEndEvents.MatchStartedOnServer.Register(onStarted);
            BackEndEvents.BlockSyncReady.Register(onSynced);
            try
            {
                Session.StartToMainMenu();
                CProfileController.GetInstance().CreateProfile("Ann");
                Session.JoinWithTheKeyboard();

                // Play, create networked, DMT, then the difficulty's confirm.
                Session.Press(KeyCode.Return);
                Session.Press(KeyCode.S);
                Session.Press(KeyCode.Return);
                Session.Press(KeyCode.S);
                Session.Press(KeyCode.S);
                Session.Press(KeyCode.Return);
                // Four downs from the difficulty reach the confirm with no change to the challenge
                // count, unlike the menus test, which presses D on the way.
                for (int i = 0; i < 4; i++)
                {
                    Session.Press(KeyCode.S);
                }
                Session.Press(KeyCode.Return);
                Assert.IsType<CNetworkedLobbyState>(CGameState.ActualState);
                Assert.True(Network.isServer);

                // An invited player's fetch (public and private rooms) finds it, its details read back from the comment.
                bool fetched = false;
                // Private rooms are fetched too; the callback only records that the fetch
                // finished.
                CMainMenuState.s_roomProvider.StartFetchWithPrivate(() => fetched = true);
                EngineLoop.Run(30);

                Assert.True(fetched);
                // Assert.Single returns the one room and fails if none or several are listed.
                IRoomWrap listed = Assert.Single(CMainMenuState.s_roomProvider.GetRooms());
                Assert.Equal("Ann", listed.GetRoomInfo().HostName);
                Assert.Equal(EPlayThru.DMT, listed.GetRoomInfo().PlayThru);
                Assert.False(listed.GetRoomInfo().IsPrivate);
                // One full slot: only the host's keyboard seat is taken.
                Assert.Equal(1, listed.GetRoomInfo().FullSlots);
                Assert.Equal(Network.player.guid, listed.GetHostGUID());
                Assert.Equal("127.0.0.1", listed.GetHostIP());

                // Ready with the default hero: the match starts on the server and its first block syncs.
                BackEndEvents.OnBackEndLevelLoaded.Register(placeLevel);
                CWidget frame = GameObject.Find("frame0").GetComponent<CWidget>();
                Session.Click(frame.FindTagged("btnHotKeyA"));
                Session.Click(frame.FindTagged("Ready1"));
                // 300 frames give the match time to start and its first block time to sync; the
                // registered handlers record both events.
                EngineLoop.Run(300);
            }
            finally
            {
                Console.SetOut(oldOut);
                BackEndEvents.MatchStartedOnServer.Unregister(onStarted);
                BackEndEvents.BlockSyncReady.Unregister(onSynced);
                BackEndEvents.OnBackEndLevelLoaded.Unregister(placeLevel);
            }

            // These checks come after the finally block, so the console is already restored when
            // they run.
            Assert.IsType<CNetworkedGameState>(CGameState.ActualState);
            Assert.Equal(CMatchController.GetInstance().GetCurrentLevel(), Application.loadedLevelName);
            Assert.Contains("Recebi o match started", log.ToString());
            Assert.True(started);
            Assert.True(synced);
            Assert.DoesNotContain("Exception", log.ToString());
        }

        [Fact]
        public void TheServerListAsksTheMasterServerAndAJoinToAClosedMatchReturnsThroughItsDialog()
        {
            Session.StartToMainMenu();
            CProfileController.GetInstance().CreateProfile("Ann");
            Session.JoinWithTheKeyboard();

            // Play, join online: the list was fed by the answer (no rooms), not left waiting or failed into a dialog.
            Session.Click("playOptions");
            Session.Click("playOnline");
            EngineLoop.Run(30);
            // The first controller found is used; reflection reads private fields that show
            // whether the fetch ended and what it fed in.
            CServerListController list = (CServerListController)UnityEngine.Object.FindObjectsOfType(typeof(CServerListController))[0];
            FieldInfo fetching = typeof(CServerListController).GetField("m_isFetchingServers", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo fed = typeof(CServerListController).GetField("m_currentRooms", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.False((bool)fetching.GetValue(list));
            Assert.Empty((IRoomWrap[])fed.GetValue(list));
            Assert.Equal(0, list.m_listShower.Length);
            Assert.Null(list.m_listShower.SelectedRoom);

            // A match is hosted and registered; a refresh lists it.
            CRoomInfo room = new CRoomInfo();
            room.HostName = "Hostess";
            room.MaxSlots = 3;
            room.FullSlots = 1;
            // The match is registered through the same provider the list asks, so the refresh can
            // find it.
            CMainMenuState.s_roomProvider.RegisterMatch(room);
            EngineLoop.Run(5);
            Session.Click("btnRefresh");
            EngineLoop.Run(30);
            Assert.Equal("Hostess", list.m_listShower.SelectedRoom.GetRoomInfo().HostName);

            // Its host leaves the master server before the join: the connecting screen shows while the list is
            // fetched again, then the match is reported closed with its text.
            MasterServer.UnregisterHost();
            Session.Click("join");
            // The connecting label is checked right after the click, before any frame runs.
            Assert.StartsWith("Connecting", Session.Shown<CLabel>("lblMsg").Text);
            EngineLoop.Run(60);
            Assert.Null(Session.Shown<CLabel>("lblMsg"));
            Assert.Equal("This match is closed.", Session.Shown<CLabel>("msg").Text);

            // Confirming the dialog leaves the player on the emptied list.
            Session.Click("dialogConfirm");
            Assert.Null(Session.Shown<CLabel>("msg"));
            Assert.Equal(0, list.m_listShower.Length);
            Assert.IsType<CMainMenuState>(CGameState.ActualState);
        }

        [Fact]
        public void ARigFileSetsRoleRoomMethodAndAddress()
        {
            // The text covers a comment line, a blank line, a capitalised key, spaces around "="
            // and a capitalised value, which is read back as "client".
            Rig("# rig of the test\n\nRole = Client\nroom=3\nmethod=direct\nip = 127.0.0.1\n");

            Assert.False(CRigConfiguration.IsHalted());
            Assert.Equal("client", CRigConfiguration.Role);
            Assert.Equal("3", CRigConfiguration.Room);
            Assert.Equal("direct", CRigConfiguration.Method);
            Assert.Equal("127.0.0.1", CRigConfiguration.Ip);
        }

        [Fact]
        public void ABadRigLineHaltsTheStartInTheBootstrap()
        {
            // The second line holds an unknown field; the halt message counts lines from 1.
            CRigConfiguration rig = Rig("role=server\nspeed=9\n");
            Program.BuildFirstScene();
            EngineLoop.Run(300);

            // Even after 300 frames the state machine stays in the bootstrap state.
            Assert.True(CRigConfiguration.IsHalted());
            Assert.Contains("Invalid field 'speed' in line 2", rig.m_haltMessage);
            Assert.IsType<CBootstrapState>(CGameState.ActualState);
        }

        [Fact]
        public void ALanRequestIsAnsweredOverLoopbackWithTheServersAddress()
        {
            CLANBroadcast server = new GameObject("Server").AddComponent<CLANBroadcast>();
            CLANBroadcast client = new GameObject("Client").AddComponent<CLANBroadcast>();
            client.m_requestAddress = "127.0.0.1";
            EngineLoop.Step();
            bool answered = false;
            byte[] address = null;
            try
            {
                // The server answers room 7, and the client asks for room 7 with a 5 s timeout.
                server.StartAnswering(7);
                client.StartBroadcasting(ip => { address = ip; answered = true; }, 7, 5f);
                RunUntil(() => answered, 300);
            }
            finally
            {
                // Both are stopped in finally, so their sockets close even if the wait fails.
                server.Stop();
                client.Stop();
            }

            Assert.True(answered);
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, address);
        }

        [Fact]
        public void ALanRequestForAnotherRoomGoesUnansweredUntilTheTimeout()
        {
            CLANBroadcast server = new GameObject("Server").AddComponent<CLANBroadcast>();
            CLANBroadcast client = new GameObject("Client").AddComponent<CLANBroadcast>();
            client.m_requestAddress = "127.0.0.1";
            EngineLoop.Step();
            bool called = false;
            // The address starts as a non-null empty array, so Assert.Null proves the callback
            // passed null rather than never running.
            byte[] address = new byte[0];
            try
            {
                server.StartAnswering(7);
                // Room 8 is one the server does not answer; 300 frames with 5 ms sleeps take at
                // least 1.5 s, well past the 0.5 s timeout.
                client.StartBroadcasting(ip => { address = ip; called = true; }, 8, 0.5f);
                RunUntil(() => called, 300);
            }
            finally
            {
                server.Stop();
                client.Stop();
            }

            Assert.True(called);
            Assert.Null(address);
        }

        [Fact]
        public void TheConnectionTestLetsTheStartGoOnAndItsFailedTelemetryPostIsLogged()
        {
            TextWriter oldOut = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                Program.BuildFirstScene();
                // Up to 2000 frames, at least 10 s of sleeping, for the connection test and its
                // telemetry post to finish.
                RunUntil(() => log.ToString().Contains("Telemetry post to http://stats.example/netTest/registerPlayerMachine.php failed"), 2000);
            }
            finally
            {
                Console.SetOut(oldOut);
            }

            Assert.True(CConnectionTest.DoneTesting);
            Assert.Contains("Connection test done: PublicIPNoServerStarted", log.ToString());
            Assert.Contains("Telemetry post to http://stats.example/netTest/registerPlayerMachine.php failed", log.ToString());
            // A stack trace would contain this text, so its absence shows the failure was logged
            // without one.
            Assert.DoesNotContain("at CConnectionTest", log.ToString());
            // Leaving the bootstrap state shows the start went on after the test.
            Assert.IsNotType<CBootstrapState>(CGameState.ActualState);
        }
    }
}
