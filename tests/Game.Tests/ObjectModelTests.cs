using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // The object model and frame loop of the engine stand-in, driven through the game's own components.
    public class ObjectModelTests
    {
        public ObjectModelTests()
        {
            Session.New();
        }

        private static GameObject MakeStateMachine(out CBaseGameState plain, out CInviteLimboState limbo)
        {
            GameObject go = new GameObject("GameState");
            go.AddComponent<NetworkView>();
            go.AddComponent<CGameState>();
            plain = go.AddComponent<CBaseGameState>();
            limbo = go.AddComponent<CInviteLimboState>();
            return go;
        }

        [Fact]
        public void ChangeStateEnablesOnlyTheNewStateAndLeavingStopsItsCoroutine()
        {
            List<string> logs = new List<string>();
            Application.RegisterLogCallback((text, stack, type) => logs.Add(text));
            CBaseGameState plain;
            CInviteLimboState limbo;
            MakeStateMachine(out plain, out limbo);

            // Awake disables every state as it is added.
            Assert.False(plain.enabled);
            Assert.False(limbo.enabled);

            // Start asks for the bootstrap state, which this object lacks: no state is entered.
            EngineLoop.Step();
            Assert.Null(CGameState.ActualState);
            Assert.Contains(logs, l => l.Contains("CBootstrapState"));

            Assert.Same(limbo, CGameState.ChangeState<CInviteLimboState>());
            Assert.True(limbo.enabled);
            Assert.False(plain.enabled);
            Assert.Same(limbo, CGameState.ActualState);

            // Leaving the limbo state runs its OnExitState, which stops its 30 s return-to-menu coroutine.
            Assert.Same(plain, CGameState.ChangeState<CBaseGameState>());
            Assert.False(limbo.enabled);
            Assert.True(plain.enabled);
            EngineLoop.Run(31 * 60);
            Assert.Empty(Object.FindObjectsOfType(typeof(CGameController)));
            Assert.DoesNotContain(logs, l => l.Contains("LoadLevel"));
        }

        [Fact]
        public void BackToMainMenuStartsTheMainMenuLoadAfterTwoSettlingFrames()
        {
            CBaseGameState plain;
            CInviteLimboState limbo;
            GameObject go = MakeStateMachine(out plain, out limbo);
            // The first scene's object outlives level loads and holds the level loader.
            go.AddComponent<CDontDestroyOnLoad>();
            CLevelLoaderHelper loader = go.AddComponent<CLevelLoaderHelper>();
            EngineLoop.Step();

            // Frame 1 finds no level loading, frames 1 and 2 end on its two settling yields, and frame 3 loads the menu.
            go.GetComponent<CGameState>().BackToMainMenu();
            EngineLoop.Run(2);
            Assert.False(loader.IsLoadingLevel());
            EngineLoop.Step();
            Assert.True(loader.IsLoadingLevel());
            for (int i = 0; i < 600 && loader.IsLoadingLevel(); i++)
            {
                EngineLoop.Step();
            }
            Assert.Equal("MainMenu", Application.loadedLevelName);
        }

        [Fact]
        public void AViewLeftUnparentedSpawnsWhereItsSpawnerStands()
        {
            // The normal view, and the critical view when the spawner's command is critical, keep the spawner's pose.
            foreach (bool critical in new[] { false, true })
            {
                GameObject spawner = new GameObject("Spawner");
                spawner.SetActive(false);   // fields are set before Awake, as a prefab's are
                spawner.transform.position = new Vector3(3, 0, 5);
                spawner.transform.rotation = Quaternion.Euler(0, 90, 0);
                GameObject source = new GameObject("Source");
                source.SetActive(false);
                CBaseCmd command = new CBaseCmd(source.AddComponent<CEnvironmentActor>());
                command.m_critical = critical;
                spawner.AddComponent<CCommandHolder>().SetCommand(command);
                CInstantiateAndParentOnAwake spawn = spawner.AddComponent<CInstantiateAndParentOnAwake>();
                spawn.m_parent = false;
                spawn.m_prefab = new GameObject("Prefab");
                spawn.m_prefabCritical = new GameObject("CriticalPrefab");
                spawner.SetActive(true);
                EngineLoop.Step();

                GameObject view = GameObject.Find(critical ? "ViewCritical" : "View");
                Assert.Null(view.transform.parent);
                Assert.True(Vector3.Distance(new Vector3(3, 0, 5), view.transform.position) < 0.001f);
                Assert.True(Quaternion.Angle(spawner.transform.rotation, view.transform.rotation) < 0.1f);
            }
        }
    }
}
