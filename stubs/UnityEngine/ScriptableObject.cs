// Stand-in for the Unity engine's ScriptableObject (UnityEngine): the base class the game derives from.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
