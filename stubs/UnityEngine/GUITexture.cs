// Stand-in for the Unity engine's GUITexture (UnityEngine): only the members the game calls. Holds its values, draws nothing.
namespace UnityEngine
{
    public class GUITexture : GUIElement
    {
        // Unity's default tint is half grey at half alpha.
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }
}
