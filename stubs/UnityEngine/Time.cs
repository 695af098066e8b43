// Stand-in for the Unity engine's Time (UnityEngine): only the members the game calls.
// The clock is the frame loop's: each EngineLoop.Step is 1/60 s (scaled by timeScale).
namespace UnityEngine
{
    public sealed class Time
    {
        internal const float FrameSeconds = 1f / 60f;

        private static float s_timeScale = 1f;

        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get; private set; }

        public static float deltaTime { get { return FrameSeconds * s_timeScale; } }
        public static float fixedDeltaTime { get { return FrameSeconds; } }

        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = value < 0f ? 0f : value; }
        }

        internal static void Reset()
        {
            time = 0f;
            frameCount = 0;
            realtimeSinceStartup = 0f;
            s_timeScale = 1f;
        }

        internal static void Advance()
        {
            time += deltaTime;
            realtimeSinceStartup += FrameSeconds;
            frameCount++;
        }
    }
}
