// Stand-in for the Unity engine's ParticleSystem (UnityEngine): only the members the game calls.
// Holds its settings; no particles are simulated, so playing and pausing change nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 5f;
        public bool loop = true;
        public bool enableEmission = true;
        public float playbackSpeed = 1f;
        public Color startColor = Color.white;
        public float time;

        public void Play() { Play(true); }

        public void Play(bool withChildren) { }

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) ps.time = 0f;
        }

        public void Pause(bool withChildren) { }

        // No particles exist, so there is nothing to remove.
        public void Clear() { }

        private ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>() : new ParticleSystem[] { this };
        }
    }
}
