// Stand-in for the Unity engine's legacy ParticleEmitter (UnityEngine): only the members the game calls.
// Holds its settings; no particles are simulated.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public float minSize = 0.1f;
        public float maxSize = 0.1f;
        public float minEnergy = 3f;
        public float maxEnergy = 3f;
        public float minEmission = 50f;
        public float maxEmission = 50f;

        public void Emit() { }
    }
}
