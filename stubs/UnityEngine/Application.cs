// Stand-in for the Unity engine's Application (UnityEngine): only the members the game calls.
// No scenes exist: a level load (at the end of the frame) destroys what is not DontDestroyOnLoad
// (additive loads destroy nothing), sets loadedLevelName and sends OnLevelWasLoaded(index).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public sealed class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        private static LogCallback s_logCallback;
        private static readonly List<string> s_levelNames = new List<string>();
        private static bool s_inLogCallback;

        public static bool isEditor
        {
            get { return false; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static bool isLoadingLevel
        {
            get { return EngineLoop.LevelLoadPending; }
        }

        public static string loadedLevelName { get; private set; }

        public static void LoadLevel(string name)
        {
            EngineLoop.RequestLevel(name, false, null);
        }

        public static void LoadLevelAdditive(string name)
        {
            EngineLoop.RequestLevel(name, true, null);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.RequestLevel(name, false, op);
            return op;
        }

        // Ends EngineLoop.Run after the current frame.
        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
        }

        public static void RegisterLogCallback(LogCallback handler)
        {
            s_logCallback = handler;
        }

        // The index of a level: levels are numbered in the order they are first loaded.
        internal static int LevelIndex(string name)
        {
            int i = s_levelNames.IndexOf(name);
            if (i < 0)
            {
                s_levelNames.Add(name);
                i = s_levelNames.Count - 1;
            }
            return i;
        }

        internal static void SetLoadedLevel(string name)
        {
            loadedLevelName = name;
        }

        internal static void Reset()
        {
            s_logCallback = null;
            s_levelNames.Clear();
            loadedLevelName = "";
        }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            string prefix = type == LogType.Log ? "" : type.ToString() + ": ";
            Console.Out.WriteLine(prefix + condition);
            if (type == LogType.Exception && !string.IsNullOrEmpty(stackTrace))
            {
                Console.Out.WriteLine(stackTrace);
            }
            LogCallback cb = s_logCallback;
            if (cb != null && !s_inLogCallback)
            {
                s_inLogCallback = true;
                try
                {
                    cb(condition, stackTrace ?? new StackTrace(3, true).ToString(), type);
                }
                finally
                {
                    s_inLogCallback = false;
                }
            }
        }
    }
}
