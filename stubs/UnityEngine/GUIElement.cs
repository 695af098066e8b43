// Stand-in for the Unity engine's GUIElement (UnityEngine): base of the legacy screen-space GUIText/GUITexture.
namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
    }
}
