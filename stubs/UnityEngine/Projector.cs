// Stand-in for the Unity engine's Projector (UnityEngine): only the members the game calls. Holds its values.
namespace UnityEngine
{
    public class Projector : Behaviour
    {
        public float fieldOfView = 60f;
        public Material material;
    }
}
