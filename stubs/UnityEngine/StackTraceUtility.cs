// Stand-in for the Unity engine's StackTraceUtility (UnityEngine): only the members the game calls.
using System.Diagnostics;

namespace UnityEngine
{
    public class StackTraceUtility
    {
        // The caller's stack, without this frame.
        public static string ExtractStackTrace()
        {
            return new StackTrace(1, true).ToString();
        }
    }
}
