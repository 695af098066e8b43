using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    // Enemy brains and bots act through Behave trees (their designs under Resources/Behave) and walk A* paths
    // (stubs/Behave, stubs/Pathfinding).
    public class AiTests
    {
        public AiTests()
        {
            Session.New();
        }

        // A 30 x 30 floor with its top at y 0, the A* object on it, and a 2 x 2 x 16 wall across x = 0.
        private static AstarPath BuildLevel()
        {
            Box("Floor", new Vector3(0f, -0.5f, 0f), new Vector3(30f, 1f, 30f));
            Box("Wall", new Vector3(0f, 1f, 0f), new Vector3(2f, 2f, 16f));
            return new GameObject("A*").AddComponent<AstarPath>();
        }

        // BuildLevel, plus the game director the motors ask for the floor layers. The director's own
        // scene (HUDs, party) is not built, so it is started before the log is watched; the list
        // returned collects the errors and exceptions logged from then on.
        private static List<string> BuildWalkLevel()
        {
            BuildLevel();
            GameObject director = new GameObject("Director");
            director.SetActive(false);
            director.AddComponent<CLayerRepository>();
            director.AddComponent<CGameDirector>();
            director.SetActive(true);
            EngineLoop.Step();
            List<string> faults = new List<string>();
            Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Exception || type == LogType.Error) faults.Add(text); });
            return faults;
        }

        private static GameObject Box(string name, Vector3 position, Vector3 scale)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<BoxCollider>();
            go.transform.position = position;
            go.transform.localScale = scale;
            return go;
        }

        [Fact]
        public void PathEngineGetsPathAroundWall()
        {
            BuildLevel();
            CPathEngine engine = new GameObject("Walker").AddComponent<CPathEngine>();
            Vector3 from = new Vector3(-8f, 0f, 0f), to = new Vector3(8f, 0f, 0f);

            CPath2 path = engine.GetPath(from, to);
            Assert.False(path.IsValid());
            EngineLoop.Step();

            Assert.True(path.IsValid());
            // The wall reaches z = +-8, so the walk must go past its end: far longer than the 16 straight.
            Assert.True(engine.LastPathLength() > 20f, "length " + engine.LastPathLength());
            Vector3 at = from;
            for (int i = 0; i < 100 && (at - to).sqrMagnitude > 0.01f; i++)
            {
                Vector3 next = path.GetNextWayPoint(at);
                Assert.False(Physics.Raycast(at + Vector3.up, next - at, (next - at).magnitude), "leg " + at + " -> " + next + " crosses the wall");
                at = next;
            }
            Assert.Equal(to, at);
        }

        [Fact]
        public void PathTestFailsForWalledOffPoint()
        {
            AstarPath astar = BuildLevel();
            // A closed pen of four walls around (10, 0, 10).
            Box("PenN", new Vector3(10f, 1f, 13f), new Vector3(7f, 2f, 1f));
            Box("PenS", new Vector3(10f, 1f, 7f), new Vector3(7f, 2f, 1f));
            Box("PenW", new Vector3(7f, 1f, 10f), new Vector3(1f, 2f, 7f));
            Box("PenE", new Vector3(13f, 1f, 10f), new Vector3(1f, 2f, 7f));
            astar.Scan();
            GameObject start = new GameObject("Start"), pen = new GameObject("Pen");
            start.transform.position = new Vector3(-8f, 0f, 0f);
            pen.transform.position = new Vector3(10f, 0f, 10f);
            CPathTest test = new GameObject("Tester").AddComponent<CPathTest>();
            test.m_nodes = new GameObject[] { start, pen };

            test.Test();
            EngineLoop.Run(3);
            Assert.True(test.IsDone);
            Assert.False(test.IsSuccessful);
        }

        [Fact]
        public void PathTestManagerWithNothingToWaitForTellsItsCallerAtOnce()
        {
            CPathTestManager manager = new GameObject("Tests").AddComponent<CPathTestManager>();
            bool? passed = null;

            manager.StartTests(result => passed = result);
            Assert.Equal(true, passed);
        }

        [Fact]
        public void ADesignActionTheAgentHasNoHandlerForHandsItsTickToTheAgent()
        {
            // A design (as the game's under Resources/Behave) whose first action no handler answers.
            string root = Path.Combine(Path.GetTempPath(), "behave-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Behave"));
            File.WriteAllText(Path.Combine(root, "Behave", "Dance.json"),
                "{ \"frequency\": 2, \"root\": { \"sequence\": [ { \"action\": \"Dance\" }, { \"action\": \"BotMoveToAttackTarget\" } ] } }");
            Resources.Root = root;
            List<string> warnings = new List<string>();
            Application.RegisterLogCallback((text, stack, type) => { if (type != LogType.Log) warnings.Add(text); });
            GameObject bot = new GameObject("Bot");
            bot.AddComponent<CNetworkComponent>();
            CBlackBoard blackBoard = bot.AddComponent<CBlackBoard>();
            blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, new Vector3(5f, 0f, 5f));
            CBehaviour behaviour = new CBehaviour(blackBoard, null, "Dance");

            behaviour.Update();

            // The agent's own Tick answers the unknown action (and succeeds), so the sequence goes on to the handler
            // that clears the go-to point when there is nothing to attack.
            Assert.Equal(new[] { "Wrong Name! Dance" }, warnings);
            Vector3 goTo;
            blackBoard.Read(EBlackboardVar.BOT_GO_TO_POSITION, out goTo);
            Assert.Equal(Vector3.zero, goTo);
            Assert.Equal(2f, behaviour.GetFrequency());
            Directory.Delete(root, true);
        }

        [Fact]
        public void BotGoToActionWalksItsActorAroundTheWall()
        {
            List<string> faults = BuildWalkLevel();
            GameObject bot = new GameObject("Bot");
            bot.SetActive(false);
            bot.AddComponent<CNetworkComponent>();
            bot.AddComponent<CActor>();
            bot.AddComponent<CharacterController>();
            bot.AddComponent<CBaseMotorEngine>().m_moveSpeed = new CFloatAttribute(5f);
            CBlackBoard blackBoard = bot.AddComponent<CBlackBoard>();
            CPathEngine pathEngine = bot.AddComponent<CPathEngine>();
            bot.SetActive(true);
            bot.transform.position = new Vector3(-8f, 0f, 0f);
            Vector3 target = new Vector3(8f, 0f, 0f);
            CBehaviour behaviour = new CBehaviour(blackBoard, pathEngine, "BotTree");
            blackBoard.Write(EBlackboardVar.BOT_GO_TO_POSITION, target);

            List<Vector3> walk = new List<Vector3>();
            for (int frame = 0; frame < 600; frame++)
            {
                behaviour.TickBotGoToAction(null, "", 0f, behaviour, null);
                EngineLoop.Step();
                walk.Add(bot.transform.position);
            }

            Assert.Empty(faults);
            // It arrives (the action stops it within 3 units) without ever walking through the wall.
            Assert.True(Vector3.Distance(bot.transform.position, target) <= 3.5f, "ended at " + bot.transform.position);
            Assert.DoesNotContain(walk, p => Mathf.Abs(p.x) < 1f && Mathf.Abs(p.z) < 8f);
        }

        [Fact]
        public void BrawlerChaseFollowsTheSeekersPathToItsTarget()
        {
            List<string> faults = BuildWalkLevel();
            GameObject go = new GameObject("Brawler");
            go.SetActive(false);
            go.AddComponent<CNetworkComponent>();
            go.AddComponent<CharacterController>();
            go.AddComponent<CBaseMotorEngine>().m_moveSpeed = new CFloatAttribute(5f);
            go.AddComponent<CMeleeAttack>().m_range = 2f;
            CBasicBrawlerBrain brain = go.AddComponent<CBasicBrawlerBrain>();
            go.SetActive(true);
            go.transform.position = new Vector3(-8f, 0f, 0f);
            GameObject target = new GameObject("Target");
            target.transform.position = new Vector3(8f, 0f, 0f);
            brain.Actor.SaveOnBlackboard(typeof(CFindTargetFilter), target.transform);

            List<Vector3> walk = new List<Vector3>();
            for (int frame = 0; frame < 600; frame++)
            {
                brain.TickChaseAction(null, "", 0f, brain, null);
                EngineLoop.Step();
                walk.Add(go.transform.position);
            }

            Assert.Empty(faults);
            // The seeker hands the path to the brain's PathComplete; the brain walks it round the wall's
            // end (the straight line stays at z 0) and stops in attack range.
            Assert.True(Vector3.Distance(go.transform.position, target.transform.position) <= 2.5f, "ended at " + go.transform.position);
            Assert.Contains(walk, p => p.z > 5f);
        }
    }
}
