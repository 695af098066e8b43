// Stand-in for the Unity engine's legacy AnimationState (UnityEngine): only the members the game calls.
// A state is playing while enabled; the Animation that owns it advances its time and weight each frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        internal float m_fadeTarget;
        internal float m_fadeSpeed;
        internal bool m_fading;
        internal bool m_stopWhenFaded;
        internal readonly List<Transform> m_mixing = new List<Transform>();

        public string name;
        public AnimationClip clip;
        public float time;
        public float speed = 1f;
        public float weight;
        public bool enabled;
        public WrapMode wrapMode;
        public int layer;
        public AnimationBlendMode blendMode;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
            wrapMode = clip != null ? clip.wrapMode : WrapMode.Default;
        }

        public float length
        {
            get { return clip != null ? clip.length : 0f; }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }

        // Restricts the state to a part of the hierarchy; kept, as nothing is skinned here.
        public void AddMixingTransform(Transform mix)
        {
            m_mixing.Add(mix);
        }
    }
}
