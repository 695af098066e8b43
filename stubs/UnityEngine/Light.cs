// Stand-in for the Unity engine's Light (UnityEngine): only the members the game calls. Holds its values.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f;
        public float range = 10f;
        public int cullingMask = -1;
    }
}
