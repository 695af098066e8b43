using System;
using System.Collections.Generic;
using System.IO;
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
        public void BackToMainMenuCoroutineAdvancesOneYieldPerFrame()
        {
            List<string> logs = new List<string>();
            Application.RegisterLogCallback((text, stack, type) => logs.Add(text));
            CBaseGameState plain;
            CInviteLimboState limbo;
            GameObject go = MakeStateMachine(out plain, out limbo);
            EngineLoop.Step();

            go.GetComponent<CGameState>().BackToMainMenu();
            Assert.Null(GameObject.Find("_LevelLoaderHelper"));

            // Frame 1: the loop checks for a level load (creating the loader helper) and yields.
            EngineLoop.Step();
            Assert.NotNull(GameObject.Find("_LevelLoaderHelper"));
            Assert.DoesNotContain(logs, l => l.Contains("main menu"));

            // Frame 2: the first of two settling yields.
            EngineLoop.Step();
            Assert.DoesNotContain(logs, l => l.Contains("main menu"));

            // Frame 3: it goes on to the main menu.
            EngineLoop.Step();
            Assert.Contains(logs, l => l.Contains("main menu"));
        }

        [Fact]
        public void ResourcesPrefabInstantiatesWithReferencesPointingIntoTheCopy()
        {
            string dir = Path.Combine(Path.GetTempPath(), "objmodel-" + Guid.NewGuid().ToString("N"), "Resources");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Door.json"),
                "{ \"components\": [ { \"type\": \"CDeactivateObjectOnTrigger\", \"fields\": { \"m_go\": { \"ref\": \"Barrier\" } } } ],\n" +
                "  \"children\": [ { \"name\": \"Barrier\", \"components\": [ { \"type\": \"BoxCollider\" } ] } ] }");
            Resources.Root = dir;
            try
            {
                GameObject prefab = (GameObject)Resources.Load("Door");
                Assert.Same(prefab, Resources.Load("Door"));
                Assert.Null(GameObject.Find("Door"));

                GameObject door = (GameObject)Object.Instantiate(prefab);
                Assert.Equal("Door(Clone)", door.name);
                GameObject barrier = door.transform.Find("Barrier").gameObject;
                GameObject prefabBarrier = prefab.transform.Find("Barrier").gameObject;
                Assert.NotSame(prefabBarrier, barrier);

                GameObject enemy = new GameObject("Enemy");
                enemy.layer = LayerMask.NameToLayer("Enemy");
                enemy.AddComponent<SphereCollider>();
                GameObject hero = new GameObject("Hero");
                hero.layer = LayerMask.NameToLayer("Player");
                hero.AddComponent<SphereCollider>();
                EngineLoop.Step();

                // Only a Player-layer collider closes the door's barrier, and the copy's own barrier.
                door.SendMessage("OnTriggerEnter", enemy.collider);
                Assert.True(barrier.activeSelf);
                door.SendMessage("OnTriggerEnter", hero.collider);
                Assert.False(barrier.activeSelf);
                Assert.True(prefabBarrier.activeSelf);
            }
            finally
            {
                Resources.Root = null;
                Directory.Delete(Path.GetDirectoryName(dir), true);
            }
        }
    }
}
