// Stand-in for the Unity engine's AudioSource (UnityEngine): only the members the game calls. Plays nothing; keeps the
// play state: a playing source's time advances with the frame loop (in unscaled time, as audio does) and a source
// that does not loop stops once its clip's length has passed.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private bool m_playing;

        public AudioClip clip;
        public bool loop;
        public float time;

        public bool isPlaying
        {
            get { return m_playing; }
        }

        // Starts the clip from the beginning (nothing plays without a clip).
        public void Play()
        {
            if (clip == null) return;
            time = 0f;
            m_playing = true;
        }

        public void Stop()
        {
            m_playing = false;
            time = 0f;
        }

        internal void Advance(float dt)
        {
            if (!m_playing) return;
            float length = clip != null ? clip.length : 0f;
            time += dt;
            if (time >= length)
            {
                if (loop && length > 0f) time %= length;
                else Stop();
            }
        }
    }
}
