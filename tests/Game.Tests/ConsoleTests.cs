using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    // The debug tools in the running program: the in-game C# console as a scene object, and the cheat keys, which
    // act only in the editor.
    public class ConsoleTests : IDisposable
    {
        private readonly List<string> m_log = new List<string>();

        public ConsoleTests()
        {
            Session.New();
            Application.RegisterLogCallback((text, stack, type) => m_log.Add(type + ": " + text + "\n" + stack));
            Program.BuildFirstScene();
        }

        public void Dispose()
        {
            Application.RegisterLogCallback(null);
            // The console keeps its ten pages beside the program (the working folder).
            for (int i = 0; i < 10; i++)
            {
                File.Delete("inGameConsole" + i + ".txt");
            }
        }

        [Fact]
        public void ConsoleInTheRunningGameRunsItsPageAgainstTheGameAndRefusesABrokenOne()
        {
            string page = "Debug.Log(\"console: the game is in \" + CGameState.ActualState.GetType().Name);\n"
                + "CGameState.GetInstance().m_debug = false;";
            File.WriteAllText("inGameConsole0.txt", page); // saved by an earlier session
            GameObject consoleObject = new GameObject("IngameConsole");
            consoleObject.SetActive(false);
            consoleObject.AddComponent<CIngameConsole>().m_showing = true; // as the scene's inspector sets it
            consoleObject.SetActive(true);

            EngineLoop.Run(10); // the start loads a level; the console keeps itself and is drawn every frame
            Assert.True(consoleObject);

            // RUN (no GUI button is ever clicked in the stand-in, so the test does what RUN does with a page).
            CIngameConsole.ExecuteCode("Debug.Log(\"broken page ran\");\nCGameState.GetInstance().m_debug = ;");
            Assert.Contains(m_log, line => line.StartsWith("Error: ") && line.Contains("error CS"));
            Assert.DoesNotContain(m_log, line => line.Contains("broken page ran"));
            Assert.True(CGameState.GetInstance().m_debug);

            CIngameConsole.ExecuteCode(page);
            Assert.Contains(m_log, line => line.StartsWith("Log: console: the game is in " + CGameState.ActualState.GetType().Name + "\n"));
            Assert.False(CGameState.GetInstance().m_debug);

            // Leaving the game saves all ten pages, the loaded one kept through the frames.
            Object.Destroy(consoleObject);
            EngineLoop.Step();
            Assert.Equal(page, File.ReadAllText("inGameConsole0.txt"));
            Assert.Equal(string.Empty, File.ReadAllText("inGameConsole9.txt"));
        }

        [Fact]
        public void CheatKeysDoNothingOutsideTheEditor()
        {
            EngineLoop.Run(10); // past the start's level load
            CCheatController cheats = new GameObject("Cheats").AddComponent<CCheatController>(); // the loaded level's

            // Keypad + held speeds the game up in the editor only.
            Input.SetKey(KeyCode.KeypadPlus, true);
            EngineLoop.Run(60);
            Assert.Equal(1f, Time.timeScale);

            // In the editor Awake turns the cheats on, and the same key acts from Update.
            typeof(CCheatController).GetField("m_cheatOn", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cheats, true);
            EngineLoop.Run(60);
            Assert.True(Time.timeScale > 1f);
        }
    }
}
