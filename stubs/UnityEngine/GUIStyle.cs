// Stand-in for the Unity engine's GUIStyle and GUIStyleState (UnityEngine): only the members the game calls.
// Text is measured with a plain deterministic rule instead of font metrics: each character is fontSize * 0.5 wide and
// each line fontSize * 1.2 high (fontSize 0 means the default size, 16).
using System;

namespace UnityEngine
{
    [Serializable]
    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    [Serializable]
    public class GUIStyle
    {
        private const int DefaultFontSize = 16;

        public Font font;
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool wordWrap;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle() { }

        private float CharWidth { get { return (fontSize > 0 ? fontSize : DefaultFontSize) * 0.5f; } }
        private float LineHeight { get { return (fontSize > 0 ? fontSize : DefaultFontSize) * 1.2f; } }

        private static string[] Lines(GUIContent content)
        {
            string text = content != null && content.text != null ? content.text : "";
            return text.Replace("\r\n", "\n").Split('\n');
        }

        // Size of the content on one line per text line, without wrapping.
        public Vector2 CalcSize(GUIContent content)
        {
            string[] lines = Lines(content);
            int longest = 0;
            foreach (string line in lines) longest = Math.Max(longest, line.Length);
            return new Vector2(longest * CharWidth, lines.Length * LineHeight);
        }

        // Height of the content laid out in the given width; wraps at word boundaries only when wordWrap is on.
        public float CalcHeight(GUIContent content, float width)
        {
            string[] lines = Lines(content);
            if (!wordWrap) return lines.Length * LineHeight;
            int perLine = Math.Max(1, (int)Math.Floor(width / CharWidth));
            int count = 0;
            foreach (string line in lines)
            {
                int used = 0;
                int rows = 1;
                foreach (string word in line.Split(' '))
                {
                    int len = word.Length;
                    int need = used == 0 ? len : used + 1 + len;
                    if (need <= perLine) { used = need; continue; }
                    if (used > 0) { rows++; used = 0; }
                    // A word longer than a line is broken over several rows.
                    while (len > perLine) { rows++; len -= perLine; }
                    used = len;
                }
                count += rows;
            }
            return count * LineHeight;
        }
    }
}
