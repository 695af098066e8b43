// Stand-in for the Unity engine's Debug (UnityEngine): only the members the game calls.
// Log messages go to standard output (and to Application.RegisterLogCallback's handler); lines draw nothing.
using System;

namespace UnityEngine
{
    public sealed class Debug
    {
        public static bool isDebugBuild
        {
            get { return true; }
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, message);
        }

        // Logs an exception as Unity does; the stand-in also logs exceptions thrown out of messages and coroutines here.
        public static void LogException(Exception exception)
        {
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
        {
        }

        // Pauses the editor; there is no editor.
        public static void Break()
        {
        }

        private static void Write(LogType type, object message)
        {
            Application.Log(message == null ? "Null" : message.ToString(), null, type);
        }
    }
}
