// Stand-in for the Unity engine's Font (UnityEngine): fonts are art that is not stored; a Font is a blank placeholder.
namespace UnityEngine
{
    public class Font : Object
    {
    }
}
