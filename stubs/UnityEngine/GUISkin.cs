// Stand-in for the Unity engine's GUISkin (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public class GUISkin : ScriptableObject
    {
        public GUIStyle textArea = new GUIStyle();
    }
}
