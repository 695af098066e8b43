// Stand-in for the Unity engine's Shader (UnityEngine): only the members the game calls.
// Shaders are assets that are not here, so Find hands back a placeholder carrying the name asked for.
namespace UnityEngine
{
    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }
}
