// Stand-in for the Unity engine's GUIContent (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    [Serializable]
    public class GUIContent
    {
        public string text = "";

        public GUIContent() { }
    }
}
