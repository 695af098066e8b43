// Stand-in for the Unity engine's RenderSettings (UnityEngine): only the members the game calls. Holds its values.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
    }
}
