// Stand-in for the Unity engine's GUI (UnityEngine): only the members the game calls.
// Immediate-mode GUI with no screen: drawing draws nothing, no button is ever clicked and text areas return their
// input unchanged; the state the callers set (color, depth, matrix, groups) is kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        private static GUISkin s_skin;
        private static readonly Stack<Rect> s_groups = new Stack<Rect>();

        public static Color color = Color.white;
        public static int depth;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static GUISkin skin
        {
            get
            {
                if (s_skin == null) s_skin = new GUISkin();
                return s_skin;
            }
            set { s_skin = value; }
        }

        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Box(Rect position, string text) { }
        public static bool Button(Rect position, string text) { return false; }
        public static string TextArea(Rect position, string text) { return text; }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }

        public static void BeginGroup(Rect position) { s_groups.Push(position); }

        public static void EndGroup()
        {
            if (s_groups.Count == 0)
            {
                Debug.LogError("GUI Error: You are popping more GUIClips than you are pushing. Make sure they are balanced.");
                return;
            }
            s_groups.Pop();
        }

        internal static void Reset()
        {
            s_skin = null;
            s_groups.Clear();
            color = Color.white;
            depth = 0;
            matrix = Matrix4x4.identity;
        }

        // Unity starts every GUI pass with an empty clip stack.
        internal static void BeginFrame()
        {
            s_groups.Clear();
        }
    }
}
