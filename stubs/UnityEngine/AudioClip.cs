// Stand-in for the Unity engine's AudioClip (UnityEngine): only the members the game calls. Sounds are not stored:
// a clip is a blank placeholder with the length it was given (0 for a placeholder loaded from Resources).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal float m_length;

        public float length
        {
            get { return m_length; }
        }
    }
}
