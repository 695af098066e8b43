// Stand-in for the Unity engine's Material (UnityEngine): only the members the game calls.
// A material holds the property values set on it. Shaders are not here, so a material has the properties every
// plain shader has (_Color, white, and _MainTex) plus any property that was set.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Property values sit in one dictionary per kind, keyed by property name; the copy constructor
    /// copies each dictionary entry by entry, so later sets on either material do not reach the
    /// other.
    /// </summary>
    public class Material : Object
    {
        private Shader m_shader;
        private readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
        private readonly Dictionary<string, Vector4> m_vectors = new Dictionary<string, Vector4>();
        private readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
        private readonly Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();
        private readonly Dictionary<string, Vector2> m_scales = new Dictionary<string, Vector2>();

        // A blank placeholder (Resources.Load of art that is not stored).
        private Material()
            : this((Shader)null)
        {
        }

        public Material(Shader shader)
        {
            m_shader = shader;
            m_colors["_Color"] = Color.white;
            m_textures["_MainTex"] = null;
        }

        public Material(Material source)
        {
            m_shader = source.m_shader;
            name = source.name;
            foreach (var p in source.m_colors) m_colors[p.Key] = p.Value;
            foreach (var p in source.m_floats) m_floats[p.Key] = p.Value;
            foreach (var p in source.m_vectors) m_vectors[p.Key] = p.Value;
            foreach (var p in source.m_textures) m_textures[p.Key] = p.Value;
            foreach (var p in source.m_offsets) m_offsets[p.Key] = p.Value;
            foreach (var p in source.m_scales) m_scales[p.Key] = p.Value;
        }

        public Shader shader
        {
            get
            {
                // A material made without a shader gets, on the first read, whatever
                // Shader.Find("Diffuse") returns, and keeps it.
                if (m_shader == null) m_shader = Shader.Find("Diffuse");
                return m_shader;
            }
            set { m_shader = value; }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public bool HasProperty(string propertyName)
        {
            return m_colors.ContainsKey(propertyName) || m_floats.ContainsKey(propertyName)
                || m_vectors.ContainsKey(propertyName) || m_textures.ContainsKey(propertyName);
        }

        public void SetColor(string propertyName, Color color) { m_colors[propertyName] = color; }

        public Color GetColor(string propertyName)
        {
            Color c;
            return m_colors.TryGetValue(propertyName, out c) ? c : new Color(0f, 0f, 0f, 0f);
        }

        public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; }

        public void SetVector(string propertyName, Vector4 vector) { m_vectors[propertyName] = vector; }

        public void SetTexture(string propertyName, Texture texture) { m_textures[propertyName] = texture; }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return m_textures.TryGetValue(propertyName, out t) ? t : null;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { m_offsets[propertyName] = offset; }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return m_offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
        }

        public void SetTextureScale(string propertyName, Vector2 scale) { m_scales[propertyName] = scale; }
    }
}
