// Stand-in for the Unity engine's Screen (UnityEngine): only the members the game calls. The screen is 1280x720.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        public static bool showCursor = true;
    }
}
