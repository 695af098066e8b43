// Stand-in for the Unity engine's TrailRenderer (UnityEngine).
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
    }
}
