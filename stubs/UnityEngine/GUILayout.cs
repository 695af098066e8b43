// Stand-in for the Unity engine's GUILayout (UnityEngine): only the members the game calls. Draws nothing.
namespace UnityEngine
{
    public static class GUILayout
    {
        public static void Label(string text) { }
    }
}
