using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // The match around the level: the lobby where a seated player builds a hero and readies up, the scoreboard after a
    // block, and the help hints during a level. The program runs from its start; widgets are clicked as the toolkit's
    // cursor does it (select, then the widget's default interaction).
    public class LobbyScratch : IDisposable
    {
        private const string s_optionsFile = "./dungeonland.opt"; // CGameOptionController's
        private readonly string m_oldRoot;
        private readonly string m_oldOptions;
        private static Action<string> s_placeLevel;
        private static readonly StringWriter s_out = new StringWriter();

        public LobbyScratch()
        {
            Console.SetOut(s_out);
            EngineLoop.Reset();
            // A new run of the program: no input controller, no profiles loaded, an empty cloud folder.
            NewSession(typeof(CInputController));
            NewSession(typeof(CProfileController));
            if (Directory.Exists("SteamCloud"))
            {
                Directory.Delete("SteamCloud", true);
            }
            m_oldRoot = Resources.Root;
            Resources.Root = RepositoryResources();
            m_oldOptions = File.Exists(s_optionsFile) ? File.ReadAllText(s_optionsFile) : null;
        }

        public void Dispose()
        {
            File.AppendAllText("/tmp/lobby/log.txt", "\n######## TEST\n" + s_out.ToString()); s_out.GetStringBuilder().Clear();
            BackEndEvents.OnBackEndLevelLoaded.Unregister(s_placeLevel);
            Time.timeScale = 1;
            EngineLoop.Reset();
            Resources.Root = m_oldRoot;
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

        private static string RepositoryResources([CallerFilePath] string here = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "Resources"));
        }

        private static void NewSession(Type singleton)
        {
            singleton.GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        private static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            EngineLoop.Step();
            Input.SetKey(key, false);
            EngineLoop.Run(5);
        }

        private static void Click(CWidget w)
        {
            IInterfaceCursor cursor = CInterfaceCursorProvider.GetRelatedCursor(w); // none for a frame's hot keys
            if (cursor != null)
            {
                cursor.Select(w);
            }
            w.DefaultIteract(cursor);
            EngineLoop.Run(2);
        }

        // The program from its start to the main menu, where the keyboard takes the first seat for a new profile, and
        // on to the lobby as the main menu's match confirmation enters it.
        private static CGameSeat SeatedInTheLobby()
        {
            GameObject scene = Program.BuildFirstScene();
            scene.GetComponent<CNetworkedGameState>().m_gameAnnounceBox = (GameObject)Resources.Load("GameAnnounceBox"); // the scene's value
            EngineLoop.Run(600);
            if (CProfileController.GetInstance().GetAllProfiles().Count == 0)
            {
                CProfileController.GetInstance().CreateProfile("Ann");
            }
            Press(KeyCode.J);
            Press(KeyCode.Return); // Ann's ticket
            Press(KeyCode.Return); // the keyboard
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
            Click(frame.FindTagged("btnHotKeyA"));
            Click(frame.FindTagged("Ready1"));
            EngineLoop.Run(300);
        }

        private static string Tree(CWidget w, string ind)
        {
            string s = "\n" + ind + w.name + " [" + w.GetType().Name + " tag=" + w.m_tag + (w.IsActive ? "" : " inactive") + (w.IsSelected ? " SEL" : "") + "]";
            for (int i = 0; i < w.ChildsCount; i++) s += Tree(w.GetChild(i), ind + "  ");
            return s;
        }

        [Fact]
        public void Scratch()
        {
            CGameSeat seat = SeatedInTheLobby();
            ReadyIntoTheLevel("Level/Arena");
            Console.WriteLine("@@@ in level");
            GameObject parent = new GameObject("strip");
            CWidget pw = parent.AddComponent<CWidgetGroup>();
            EngineLoop.Run(2);
            ILobbyHeroesManager hm = CLobbyHeroesManagerFactory.CreatePlayersInGameHM(pw, new CSimpleLobbyHeroEntryAdapter(seat.Profile));
            hm.OnChangeBuild = (m, pos) => Console.WriteLine("@@@ build " + m.Build.CharacterClass);
            hm.Init();
            EngineLoop.Run(5);
            Console.WriteLine("@@@ strip " + Tree(hm.Widget, ""));
            hm.Finish();
            EngineLoop.Run(5);
            CGameDirector.GetInstance().RestartBlock();
            EngineLoop.Run(300);
            GameObject d = GameObject.Find("HeroesDefeatScreen(Clone)");
            Console.WriteLine("@@@ defeat " + CGameState.ActualState + (d == null ? " none" : Tree(d.GetComponent<CWidget>(), "")));
        }
    }
}
