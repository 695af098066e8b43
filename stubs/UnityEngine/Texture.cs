// Stand-in for the Unity engine's Texture (UnityEngine): only the members the game calls.
namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get { return 1; } set { } }
        public virtual int height { get { return 1; } set { } }
    }
}
