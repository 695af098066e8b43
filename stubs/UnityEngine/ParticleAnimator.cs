// Stand-in for the Unity engine's legacy ParticleAnimator (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public class ParticleAnimator : Component
    {
        public bool autodestruct;
    }
}
