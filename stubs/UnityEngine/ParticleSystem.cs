// Stand-in for the Unity engine's ParticleSystem (UnityEngine): only the members the game calls.
// Holds its settings and play state; no particles are simulated.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private bool m_playing;
        private bool m_paused;

        public float duration = 5f;
        public bool loop = true;
        public bool enableEmission = true;
        public float playbackSpeed = 1f;
        public Color startColor = Color.white;
        public float time;

        public bool isPlaying { get { return m_playing; } }
        public bool isPaused { get { return m_paused; } }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) { ps.m_playing = true; ps.m_paused = false; }
        }

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) { ps.m_playing = false; ps.m_paused = false; ps.time = 0f; }
        }

        public void Pause(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) { ps.m_playing = false; ps.m_paused = true; }
        }

        // No particles exist, so there is nothing to remove.
        public void Clear() { }

        private ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>() : new ParticleSystem[] { this };
        }
    }
}
