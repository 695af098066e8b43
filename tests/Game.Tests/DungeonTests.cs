using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // Dungeon generation, Dungeon-Master mode and sound, driven through the game's own classes. Level scenes are not
    // written: each test places the components as the level would, with the prefabs the repository ships in Resources/.
    public class DungeonTests
    {
        private readonly List<string> m_log = new List<string>();

        public DungeonTests()
        {
            Session.New();
            ListenToLog();
        }

        // The game's network controller takes the log callback when it starts; the test listens again after that.
        private void ListenToLog()
        {
            Application.RegisterLogCallback((text, stack, type) => m_log.Add(type + ": " + text + (type == LogType.Exception ? stack : "")));
        }

        private static GameObject Prefab(string path)
        {
            GameObject prefab = (GameObject)Resources.Load(path);
            Assert.True(prefab != null, "no prefab " + path);
            return prefab;
        }

        // What a generated level's scene holds: the director, the DM modules the generator calls, the A* object and the
        // level object with its flow, set as the inspector would.
        private static CPCGLevel PlaceLevel(int roomsInFlow, int branchBudget)
        {
            PlaceDirector();
            PlaceDMModules();

            GameObject astar = new GameObject("A*");
            astar.AddComponent<AstarPath>();

            GameObject go = new GameObject("PCG");
            go.SetActive(false);
            go.AddComponent<NetworkView>();
            CInfinitePCGFlow flow = go.AddComponent<CInfinitePCGFlow>();
            flow.m_firstStartRoom = flow.m_startRoom = Prefab("PCGLevels/StartRoom");
            flow.m_endingRoom = Prefab("PCGLevels/EndRoom");
            flow.m_branchRoomBudget = branchBudget;
            flow.m_flowInfo = new CPCGFlowInfo[] { new CPCGFlowInfo { m_theme = EPCGTheme.DUNGEON, m_count = roomsInFlow } };
            CPCGLevel level = go.AddComponent<CPCGLevel>();
            level.m_flow = flow;
            level.m_cellSize = 40f;
            level.m_branchSizeRates = new int[] { 0, 2, 1 };
            level.m_tilesPerKillDoor = 3;
            level.m_boxPrefab = Prefab("PCGLevels/Box");
            level.m_pcgBlock = Prefab("PCGLevels/Block");
            level.m_dmBrushDummy = Prefab("PCGLevels/BrushDummy");
            level.m_killDoorPrefab = Prefab("PCGLevels/KillDoor");
            go.SetActive(true);
            return level;
        }

        [Fact]
        public void GeneratedLevelHasItsCriticalPathAndEveryRoomIsReachable()
        {
            // The infinite dungeon's level: its flow has one theme of four rooms and a budget of three branch rooms.
            CMatchController.GetInstance().PlayThru = EPlayThru.INFINITE_DUNGEON;
            CPCGLevel level = PlaceLevel(4, 3);
            EngineLoop.Run(12); // the chests and the A* scan wait 0.1 s

            Assert.True(!m_log.Exists(line => line.StartsWith("Exception") || line.StartsWith("Error")), string.Join("\n", m_log));
            Assert.Equal(6, level.GetCriticalPathSize());
            List<CPCGLevelCell> cells = new List<CPCGLevelCell>();
            CPCGLevelCell[] critical = new CPCGLevelCell[6];
            foreach (CPCGLevelCell cell in level.GetLevelGrid())
            {
                if (cell.IsCriticalPath())
                {
                    critical[cell.m_criticalPosition] = cell;
                }
                if (cell.IsCriticalPath() || cell.IsBranchPath())
                {
                    cells.Add(cell);
                }
            }
            // The critical path: start to end, each room opening into the next.
            for (int i = 1; i < 6; i++)
            {
                Assert.Contains(critical[i], critical[i - 1].GetAdjacentCells());
            }
            Assert.Equal(6 + 3, cells.Count);

            // Every room reached from the start through open sides.
            HashSet<CPCGLevelCell> reached = new HashSet<CPCGLevelCell> { critical[0] };
            Queue<CPCGLevelCell> open = new Queue<CPCGLevelCell>(reached);
            while (open.Count > 0)
            {
                foreach (CPCGLevelCell next in open.Dequeue().GetAdjacentCells())
                {
                    if (reached.Add(next))
                    {
                        open.Enqueue(next);
                    }
                }
            }
            Assert.Equal(cells.Count, reached.Count);

            // A room of the repository's tiles stands on every cell, under the level; then A* was scanned over them: the
            // end room's node is on the grid and reached from the start room's.
            Transform rooms = level.GetBaseLevelObject().transform.Find("Rooms");
            Assert.Equal("aROOM_START", rooms.GetChild(0).name);
            Assert.Equal(cells.Count - 2, Enumerable.Range(0, rooms.GetChildCount()).Count(i => rooms.GetChild(i).name.StartsWith("ROOM_") && rooms.GetChild(i).GetComponent<CPCGRoomDefinition>() != null));
            Vector3 end = GameObject.Find("zROOM_END").transform.position;
            Pathfinding.Node startNode = AstarPath.active.GetNearest(rooms.GetChild(0).position).node;
            Pathfinding.Node endNode = AstarPath.active.GetNearest(end).node;
            Assert.True(Vector3.Distance((Vector3)endNode.position, end) < 2f, "A* grid ends at " + (Vector3)endNode.position);
            Assert.True(AstarPath.IsPathPossible(startNode, endNode));
        }

        // The infinite dungeon's level holds the game event engine and a CInfiniteDungeon; the level's objects wake,
        // then the load is reported (CLevelLoaderHelper.OnLevelWasLoaded), which puts the match into gameplay.
        private static GameObject LoadInfiniteDungeonFloor()
        {
            GameObject go = new GameObject("InfiniteDungeon", typeof(NetworkView), typeof(CGameEventEngine), typeof(CInfiniteDungeon));
            BackEndEvents.OnBackEndLevelLoaded.Trigger("InfiniteDungeon");
            EngineLoop.Step();
            return go;
        }

        [Fact]
        public void InfiniteDungeonFloorCounterAndDifficultyRiseFromFloorToFloor()
        {
            CMatchController match = CMatchController.GetInstance();
            match.PlayThru = EPlayThru.INFINITE_DUNGEON;
            match.EnterMatch();

            GameObject floor = LoadInfiniteDungeonFloor();
            Assert.Equal(0, CInfiniteDungeon.LastPlayTroughMaxFloor);
            Assert.Equal(0, match.DifficultyObject.Level);
            Assert.Equal(0, match.Challenges);

            // The floor is cleared: the match moves to the next block and the same level loads again.
            Assert.Equal("InfiniteDungeon", match.NextLevel(new CBlockResult()));
            Object.Destroy(floor);
            EngineLoop.Step();
            LoadInfiniteDungeonFloor();

            Assert.True(!m_log.Exists(line => line.StartsWith("Exception") || line.StartsWith("Error")), string.Join("\n", m_log));
            Assert.Equal(1, CInfiniteDungeon.LastPlayTroughMaxFloor);
            Assert.Equal(1, match.DifficultyObject.Level);
            Assert.Equal(1, match.Challenges);
        }

        private static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go.AddComponent<T>();
        }

        [Fact]
        public void FirstMainSnapshotFadesTheMixInWhenNoDefaultSnapshotIsSet()
        {
            GameObject sound = new GameObject("Sound");
            sound.SetActive(false);
            sound.AddComponent<NetworkView>();
            sound.AddComponent<CFMODManager>();
            CMixDirector mix = sound.AddComponent<CMixDirector>();
            Child<CSnapshot>(sound, "Splash Screen").m_snapInfo.m_masterVolume = 0.8f;
            sound.SetActive(true);
            EngineLoop.Step();

            // As the splash state does, with the snapshot's own enter fade.
            CMixDirector.LoadMainSnapshot("Splash Screen");
            EngineLoop.Run(60);

            float[] volumes = mix.m_currentMix.GetVolumes();
            Assert.Equal(0.8f, volumes[volumes.Length - 1], 3);
        }

        [Fact]
        public void SoundEventsMusicCuesAndMixSnapshotsStartAndStopThroughFmod()
        {
            // The shipped bank, and a music project with the cues the scene's themes name.
            string root = Path.Combine(Path.GetTempPath(), "dungeon-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "CriticalSounds"));
            File.Copy(Path.Combine(Resources.Root, "CriticalSounds", "dungeonland.fev.bytes"), Path.Combine(root, "CriticalSounds", "dungeonland.fev.bytes"));
            File.WriteAllText(Path.Combine(root, "CriticalSounds", "music.fev.bytes"), "cue:LOADING\ncue:SCOREBOARD_HEROES\n");
            Resources.Root = root;
            try
            {
                // The first scene's sound objects: the manager and the mix director with its snapshots.
                GameObject sound = new GameObject("Sound");
                sound.SetActive(false);
                sound.AddComponent<NetworkView>();
                sound.AddComponent<CFMODManager>().m_debug = true;
                CMixDirector mix = sound.AddComponent<CMixDirector>();
                CSnapshot scoreboard = Child<CSnapshot>(sound, "Scoreboard");
                scoreboard.m_snapInfo.m_masterVolume = 0.8f;
                scoreboard.m_snapInfo.m_enterFadeTime = 0f;
                CSnapshot duck = Child<CSnapshot>(sound, "VO DUCK");
                duck.m_snapInfo.m_masterVolume = 0.5f;
                duck.m_snapInfo.m_enterFadeTime = duck.m_snapInfo.m_exitFadeTime = 0f;
                sound.SetActive(true);
                Assert.True(CFMODManager.m_initialized);

                GameObject music = new GameObject("Music");
                music.SetActive(false);
                music.AddComponent<NetworkView>();
                CBGMDirector2 bgm = music.AddComponent<CBGMDirector2>();
                Child<CLoadingScreenTheme>(music, "Loading").m_loadingCue = "LOADING";
                Child<CScoreboardTheme>(music, "Scoreboard").m_scoreboardPlayerCue = "SCOREBOARD_HEROES";
                music.SetActive(true);
                EngineLoop.Step();

                // The loading screen's cue, then the scoreboard's: its main snapshot and its cue, the loading cue ended and
                // the train stop played as the loading theme ends.
                BackEndEvents.OnLoadingScreenLoaded.Trigger();
                Assert.Equal("LOADING", bgm.GetCurrentCue());
                CMatchController match = CMatchController.GetInstance();
                match.EnterMatch();
                match.SetBlockResult(new CBlockResult { PlayersWon = true });
                BackEndEvents.OnBackEndLevelLoaded.Trigger("Scoreboard");
                EngineLoop.Run(10);
                Assert.Equal("SCOREBOARD_HEROES", bgm.GetCurrentCue());
                Assert.Contains("Log: Playing FMOD event dungeonland/Generic Feedback/FB_TRAIN_STOP", m_log);
                float[] volumes = mix.m_currentMix.GetVolumes();
                Assert.Equal(0.8f, volumes[volumes.Length - 1], 3);

                // A voice line queued on the voice director ducks the mix (its sub snapshot stacks on the main one) until
                // the line has had its turn.
                GameObject camera = new GameObject("Main Camera", typeof(Camera));
                camera.tag = "MainCamera";
                CVoiceDirector voice = new GameObject("Voice", typeof(NetworkView)).AddComponent<CVoiceDirector>();
                CActor speaker = new GameObject("Speaker", typeof(NetworkView), typeof(CNetworkComponent), typeof(CBaseEventEngine), typeof(CActor)).GetComponent<CActor>();
                EngineLoop.Step();
                voice.AddEvent("Sounds/DM/Laugh", speaker);
                for (int i = 0; i < 30 && mix.m_currentMix.GetVolumes()[volumes.Length - 1] > 0.5f; i++)
                {
                    EngineLoop.Step();
                }
                Assert.Equal(0.4f, mix.m_currentMix.GetVolumes()[volumes.Length - 1], 3);
                for (int i = 0; i < 30 && mix.m_currentMix.GetVolumes()[volumes.Length - 1] < 0.5f; i++)
                {
                    EngineLoop.Step();
                }
                Assert.Equal(0.8f, mix.m_currentMix.GetVolumes()[volumes.Length - 1], 3);
                Assert.True(!m_log.Exists(line => line.StartsWith("Exception") || line.StartsWith("Error")), string.Join("\n", m_log));

                // A cue no project holds is reported.
                bgm.BeginCue("NO_SUCH_CUE");
                Assert.Contains("Error: Music cue \"NO_SUCH_CUE\" does not exist.", m_log);

                // An effect plays its event and stops it; one naming an event no bank holds is reported and stops.
                CFMODFx click = new GameObject("Click").AddComponent<CFMODFx>();
                click.m_FMODEventName = "dungeonland/interface/UI_MENU_CLICK_BIG";
                click.Play();
                EngineLoop.Step();
                FMOD.Event clickEvent = (FMOD.Event)typeof(CFMODFx).GetField("m_event", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(click);
                Assert.True(click.isPlaying() && CFMODManager.isPlaying(clickEvent));
                click.Stop();
                Assert.False(CFMODManager.isPlaying(clickEvent));

                CFMODFx missing = new GameObject("Missing").AddComponent<CFMODFx>();
                missing.m_FMODEventName = "dungeonland/interface/UI_MISSING";
                missing.Play();
                EngineLoop.Step();
                Assert.False(missing.isPlaying());
                Assert.Contains(m_log, line => line.StartsWith("Error: ERR_EVENT_NOTFOUND"));
                Assert.Contains(m_log, line => line.StartsWith("Log: Failed to play event dungeonland/interface/UI_MISSING"));
            }
            finally
            {
                CFMODManager.Shutdown();
                Directory.Delete(root, true);
            }
        }

        // The gameplay level's director object, as the level holds it.
        private static GameObject PlaceDirector()
        {
            GameObject director = new GameObject("GameDirector");
            director.SetActive(false);
            director.AddComponent<NetworkView>();
            CLayerRepository layers = director.AddComponent<CLayerRepository>();
            layers.m_floorLayers = 1 << LayerMask.NameToLayer("Floor");
            layers.m_wallLayers = (1 << LayerMask.NameToLayer("BlockingObstacle")) | (1 << LayerMask.NameToLayer("DoorObstacles"));
            director.AddComponent<CGameEventEngine>();
            director.AddComponent<CDataGatherer>();
            director.AddComponent<CPartySystem>();
            director.AddComponent<CFxManager>();
            CGameDirector gameDirector = director.AddComponent<CGameDirector>();
            gameDirector.m_blackScreenPrefab = Prefab("Level/BlackScreen");
            gameDirector.m_ticketsPrefab = Prefab("Level/LifeTickets");
            director.SetActive(true);
            return director;
        }

        private static GameObject PlaceDMModules()
        {
            GameObject dm = new GameObject("DM");
            dm.SetActive(false);
            dm.AddComponent<NetworkView>();
            dm.AddComponent<CDMMain>().m_sheeps = new CSheepInfo[] { new CSheepInfo { m_sheepPrefab = Prefab("DMMode/Monsters/Sheep"), m_sheepWeight = 1f } };
            dm.AddComponent<CDMBrushGraph>();
            dm.AddComponent<CDMBrain>().m_overrideBalance = dm.AddComponent<CDMBrainBalanceData>();
            dm.AddComponent<CDMSpecialsSpawner>();
            dm.SetActive(true);
            return dm;
        }

        [Fact]
        public void RandomCreepsComeFromTheKindsWithoutALimitAndNeverFromTheKindsTakenOut()
        {
            // A max of -1 is no limit; a max of 0 takes the kind out.
            PlaceDirector();
            PlaceDMModules();
            CDMEnemyBalance balance = new GameObject("Balance").AddComponent<CDMEnemyBalance>();
            balance.m_enemyInfo = new List<CDMEnemyWrapper>
            {
                new CDMEnemyWrapper { m_prefab = Prefab("DMMode/Monsters/Brawler"), m_globalSpawnMax = -1, m_spawnCost = 1, m_spawnWeight = 1f },
                new CDMEnemyWrapper { m_prefab = Prefab("DMMode/Monsters/Thug"), m_globalSpawnMax = 0, m_spawnCost = 1, m_spawnWeight = 1f }
            };
            CDMMain dm = CDMMain.GetDMModule<CDMMain>();
            dm.SetEnemyBalance(balance);
            for (int i = 0; i < 10; i++)
            {
                Assert.Same(balance.m_enemyInfo[0].m_prefab, dm.GetRandomCreepPrefab(false));
            }
        }

        // The DM level: the director, the DM modules, the floor, the main camera and the DM actor with its systems.
        private CDMActor PlaceDMLevel()
        {
            PlaceDirector();
            PlaceDMModules();
            GameObject floor = new GameObject("Floor");
            floor.layer = LayerMask.NameToLayer("Floor");
            floor.AddComponent<BoxCollider>().size = new Vector3(100f, 1f, 100f);
            floor.transform.position = new Vector3(0f, -0.5f, 0f);
            GameObject camera = new GameObject("Main Camera");
            camera.SetActive(false);
            camera.tag = "MainCamera";
            camera.AddComponent<NetworkView>();
            camera.AddComponent<Camera>();
            camera.AddComponent<CRTSCamera>().m_ballPrefab = Prefab("DMMode/CameraBall");
            camera.AddComponent<CCameraFollow>();
            camera.transform.position = new Vector3(0f, 30f, -20f);
            camera.transform.LookAt(Vector3.zero);
            camera.SetActive(true);

            GameObject go = new GameObject("DMActor");
            go.SetActive(false);
            go.AddComponent<NetworkView>();
            go.AddComponent<CNetworkComponent>();
            go.AddComponent<CBaseEventEngine>();
            CDMActor actor = go.AddComponent<CDMActor>();
            actor.m_dmCursorPrefab = Prefab("DMMode/Cursor").GetComponent<CDMCursor>();
            actor.m_dmGUICameraPrefab = Prefab("DMMode/GUICamera");
            actor.m_commanderViewPrefab = Prefab("DMMode/CommanderView").GetComponent<CDMCommanderView>();
            actor.m_possessionViewPrefab = Prefab("DMMode/PossessionStackView").GetComponent<CDMPossessionStackView>();
            actor.m_dmBalance = Prefab("DMMode/EnemyBalance").GetComponent<CDMEnemyBalance>();
            CDMCardSystem cards = go.AddComponent<CDMCardSystem>();
            cards.m_dmHandViewPrefab = Prefab("DMMode/HandView").GetComponent<CDMHandView3D>();
            cards.m_dmCardViewPrefab = Prefab("DMMode/CardView").GetComponent<CDMCardView3D>();
            cards.m_spellAreaPrefab = Prefab("DMMode/SpellArea");
            cards.m_blockAreaPrefab = Prefab("DMMode/BlockArea");
            cards.m_spawnerCard = Prefab("DMMode/Cards/Spawner").GetComponent<CDMCard>();
            cards.m_drawTime = 5f;
            cards.m_manaGainTime = new CFloatAttribute(3f);
            cards.m_manaPerDraw = 1;
            CDMEvilSystem evil = go.AddComponent<CDMEvilSystem>();
            evil.m_evilMax = 300;
            evil.m_tiers = new CDMEvilTier[] { new CDMEvilTier { m_perc = 0f, m_monsterCap = 16 }, new CDMEvilTier { m_perc = 0.5f, m_monsterCap = 24 } };
            go.AddComponent<CDMCommanderSystem>();
            go.SetActive(true);
            return actor;
        }

        // The DM module that runs the party's challenges, placed as a level holds it, its challenges on one object: at the
        // block's end they are forfeited, and neither a sheep's death nor the time pressure costs the party anything
        // after that.
        [Fact]
        public void ChallengesForfeitedAtTheBlocksEndCostThePartyNothingMore()
        {
            PlaceDirector();
            CMatchController.GetInstance().SetCurrentLifes(3);
            bool lost = false;
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.NO_LIFE_LEFT, (id, data) => lost = true);
            GameObject challenges = new GameObject("Challenges", typeof(NetworkView));
            challenges.AddComponent<CDMChallengeWrathSheep>();
            challenges.AddComponent<CDMChallengeTimePreasure>().m_timeToLose = 2f;
            GameObject dm = new GameObject("DM");
            dm.SetActive(false);
            dm.AddComponent<NetworkView>();
            CDMChallengesManager manager = dm.AddComponent<CDMChallengesManager>();
            manager.m_challengesObj = challenges;
            manager.m_challengesOnAwake = 2;
            manager.m_challengeAnnoucerPrefab = Prefab("Level/ChallengeAnnouncer");
            dm.SetActive(true);
            EngineLoop.Step();
            Assert.Equal(2, manager.GetAcceptedChallenges().Count);

            // While the challenges run, a sheep's death costs the party a ticket.
            CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.SHEEP_DEATH, null, null);
            Assert.Equal(2, CMatchController.GetInstance().GetCurrentLife());

            // The block ends as the way back to the lobby ends it, revives still on.
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.BLOCK_END, false);
            CGameEventEngine.GetInstance().TriggerEvent(EInteractiveGameEvent.SHEEP_DEATH, null, null);
            EngineLoop.Run(60 * 3);
            Assert.Equal(2, CMatchController.GetInstance().GetCurrentLife());
            Assert.False(lost);
            Assert.True(!m_log.Exists(line => line.StartsWith("Exception") || line.StartsWith("Error")), string.Join("\n", m_log));
        }

        // What a click on a card slot of the deck table starts: the card popup for that kind of card.
        private static void OpenDeckSlots(string list)
        {
            CRenderTarget target = Session.Shown<CRenderTarget>(list);
            target.SendEvent(new CRendererListClick(target, target.GetComponent<CRendererListAdapter>().m_worldObjects[0]));
            EngineLoop.Step();
        }

        // A click on the popup tab that shows this page.
        private static void SelectTabOf(CWidget page)
        {
            for (Transform t = page.transform.parent; t != null; t = t.parent)
            {
                CTabOrganizer tabs = t.GetComponent<CTabOrganizer>();
                if (tabs != null)
                {
                    for (int i = 0; i < tabs.ChildsCount; i++)
                    {
                        if (page.transform.IsChildOf(tabs.GetChild(i).transform))
                        {
                            tabs.Selection = i;
                            EngineLoop.Step();
                        }
                    }
                    return;
                }
            }
        }

        // What clicks on the popup's cards start, one after another.
        private static void PickCards(params string[] names)
        {
            foreach (string name in names)
            {
                bool found = false;
                foreach (CImageModelBoxOrganizer box in Object.FindObjectsOfType(typeof(CImageModelBoxOrganizer)))
                {
                    foreach (IImageBoxModel model in box.Model)
                    {
                        string id = model is CDMCardModel ? ((CDMCardModel)model).Card.name : model is CDMCommanderModel ? ((CDMCommanderModel)model).Commander.ToString() : null;
                        if (!found && id == name)
                        {
                            SelectTabOf(box);
                            box.SendEvent(new CImageModelBoxItemClickedEvent(box, model));
                            found = true;
                        }
                    }
                }
                Assert.True(found, "no card " + name + " in the popup");
                EngineLoop.Step();
            }
        }

        // The models of that kind on the open popup's pages.
        private static List<T> Listed<T>()
        {
            return Object.FindObjectsOfType(typeof(CImageModelBoxOrganizer)).Cast<CImageModelBoxOrganizer>().SelectMany(box => box.Model).OfType<T>().ToList();
        }

        private static void RunUntil<T>(int frames) where T : CBaseGameState
        {
            for (int i = 0; i < frames && !(CGameState.ActualState is T); i++)
            {
                EngineLoop.Step();
            }
            Assert.IsType<T>(CGameState.ActualState);
        }

        [Fact]
        public void DungeonMasterBuildsADeckPlaysCardsTheManaAllowsAndVotesOnTheScoreboard()
        {
            // The program from its start to the main menu, with one profile seated as the party toolbar seats it.
            Session.StartToMainMenu();
            CNetworkController.GetInstance();
            ListenToLog();
            CGameSeat seat = Session.Seat(CProfileController.GetInstance().CreateProfile("Master " + Guid.NewGuid().ToString("N").Substring(0, 6)));
            EngineLoop.Run(5);

            // Play, Dungeon Master: the DM builds the deck in the card popups (three monsters, two specials, seven
            // spells and a boss) and is ready; the match loads the DM level.
            Session.Click("playOptions");
            Session.Click("createDm");
            RunUntil<CDMModeLobbyState>(10);
            OpenDeckSlots("monsterList");
            PickCards("Brawlers", "Thugs", "Tanks");
            OpenDeckSlots("specialList");
            PickCards("Stalker", "Alchemist");
            OpenDeckSlots("spellList");
            PickCards("BlockWall", "TrappingWalls", "HealingTower", "FireTower", "SlowArea", "FalseDrop", "Freeze");
            // The trait and possession popups list every trait (NONE is no trait) and every possess ability; a new
            // profile owns Blink alone, so it has not got them all.
            OpenDeckSlots("traitList");
            Assert.Equal(Enum.GetValues(typeof(EDMTrait)).Cast<EDMTrait>().Skip(1), Listed<CDMTraitsModel>().Select(m => m.Trait).OrderBy(t => t));
            OpenDeckSlots("possessionList");
            Assert.Equal(Enum.GetValues(typeof(EDMPossessionAbilities)).Cast<EDMPossessionAbilities>(), Listed<CDMPossessionAbilityModel>().Select(m => m.PossessionAbility).OrderBy(a => a));
            Assert.False(CAchievement.GetAchievement(EAchievements.K_VERSED_IN_EVIL).IsUnlocked());
            Assert.False(CAchievement.GetAchievement(EAchievements.K_WITH_MY_OWN_HANDS).IsUnlocked());
            OpenDeckSlots("commanderList");
            PickCards("MINO_COW");
            Session.Click("ReadyDM");
            CGameSeat dmSeat = CGameController.GetInstance().GetDmSeat();
            Assert.True(dmSeat.Ready);
            Assert.True(dmSeat.DMDeck.IsPlayable());
            RunUntil<CNetworkedGameState>(300);
            Assert.Equal("DMModeMainLevel", Application.loadedLevelName);

            // The level's objects; the DM's grimoire is the deck's copies plus two spawners, and the first hand is dealt.
            CDMActor actor = PlaceDMLevel();
            EngineLoop.Run(30);
            CDMCardSystem cards = actor.m_cardSystem;
            Assert.Equal(6, cards.GetHandCount());
            Assert.Equal(6, cards.GetActualMana());
            Assert.Equal(3 * 3 + 2 * 2 + 7 * 4 + 2, cards.GetHandCount() + cards.GetGrimoireCount() + cards.GetGraveyardCount());
            for (int i = 0; i < 300 && !(cards.GetHand().Exists(c => c.GetCardType() == ECardType.MONSTER) && cards.GetHand().Exists(c => c is CDMSpellBlockWall) && cards.GetHand().Exists(c => c is CDMSpellHealingTower)); i++)
            {
                CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.DM_REFILL);
            }
            actor.m_dmCursor.transform.position = new Vector3(5f, 0f, 5f);

            // A monster card the mana allows: its squad stands on the floor and the mana is spent.
            CDMCard monster = cards.GetHand().Find(c => c.GetCardType() == ECardType.MONSTER);
            int mana = cards.GetActualMana() - monster.m_useCost;
            cards.CardClicked(monster);
            cards.MouseDown();
            EngineLoop.Run(5);
            Assert.Equal(mana, cards.GetActualMana());
            Assert.DoesNotContain(monster, cards.GetHand());
            Assert.Equal(2, Object.FindObjectsOfType(typeof(CEnemyActor)).Length);

            // A spell costing more than the mana left is refused; one the mana allows puts its wall up.
            CDMCard tower = cards.GetHand().Find(c => c is CDMSpellHealingTower);
            cards.CardClicked(tower);
            Assert.False(cards.HasCardSelected());
            Assert.Equal(mana, cards.GetActualMana());
            Assert.Contains(tower, cards.GetHand());
            CDMCard wall = cards.GetHand().Find(c => c is CDMSpellBlockWall);
            cards.CardClicked(wall);
            cards.MouseDown();
            EngineLoop.Run(5);
            Assert.Equal(mana - wall.m_useCost, cards.GetActualMana());
            Assert.Single(Object.FindObjectsOfType(typeof(CDelayedDestroy)));

            // The heroes have no life left: the DM wins, the match ends on the DM's scoreboard, and the DM's vote for a
            // new deck takes it back to the DM's lobby.
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.NO_LIFE_LEFT);
            RunUntil<CDMScoreboardState>(1200);
            Session.Click("changeLoadoutDM");
            RunUntil<CDMModeLobbyState>(300);
            // The only errors are the two the game logs as notes (a DM promoted, the vote back to the lobby).
            Assert.True(!m_log.Exists(line => line.StartsWith("Exception") || (line.StartsWith("Error") && !line.StartsWith("Error: Promote ") && line != "Error: BackToLobby")), string.Join("\n", m_log));
        }
    }
}
