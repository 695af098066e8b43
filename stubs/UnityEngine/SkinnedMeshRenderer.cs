// Stand-in for the Unity engine's SkinnedMeshRenderer (UnityEngine).
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
    }
}
