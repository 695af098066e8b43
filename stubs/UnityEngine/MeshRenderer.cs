// Stand-in for the Unity engine's MeshRenderer (UnityEngine).
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
    }
}
