// Stand-in for the Unity engine's GUIText (UnityEngine): only the members the game calls. Holds its values, draws nothing.
namespace UnityEngine
{
    public class GUIText : GUIElement
    {
        private Material m_material;

        public string text = "";

        public Material material
        {
            get
            {
                if (m_material == null) m_material = new Material((Shader)null);
                return m_material;
            }
            set { m_material = value; }
        }
    }
}
