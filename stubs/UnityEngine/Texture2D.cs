// Stand-in for the Unity engine's Texture2D (UnityEngine): only the members the game calls.
// Pixels are kept in memory (row 0 at the bottom, as in Unity) so reads give back what was written; nothing is
// uploaded anywhere, so Apply has nothing to do. A new texture is filled with Unity's default grey.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        private int m_width;
        private int m_height;
        private Color[] m_pixels;

        // A blank 1x1 placeholder (Resources.Load of art that is not stored).
        private Texture2D()
            : this(1, 1)
        {
        }

        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.ARGB32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Allocate(width, height);
        }

        private void Allocate(int width, int height)
        {
            m_width = Math.Max(width, 1);
            m_height = Math.Max(height, 1);
            m_pixels = new Color[m_width * m_height];
            Color grey = new Color(205f / 255f, 205f / 255f, 205f / 255f, 205f / 255f);
            for (int i = 0; i < m_pixels.Length; i++) m_pixels[i] = grey;
        }

        public override int width { get { return m_width; } set { } }
        public override int height { get { return m_height; } set { } }

        // Coordinates outside the texture repeat, as with Unity's default wrap mode.
        private int Index(int x, int y)
        {
            x %= m_width; if (x < 0) x += m_width;
            y %= m_height; if (y < 0) y += m_height;
            return y * m_width + x;
        }

        public Color GetPixel(int x, int y) { return m_pixels[Index(x, y)]; }

        public void SetPixel(int x, int y, Color color) { m_pixels[Index(x, y)] = color; }

        // Bilinear sample at normalized coordinates u, v, with texel centres at (i + 0.5) / size.
        public Color GetPixelBilinear(float u, float v)
        {
            float fx = u * m_width - 0.5f;
            float fy = v * m_height - 0.5f;
            int x0 = (int)Math.Floor(fx);
            int y0 = (int)Math.Floor(fy);
            float tx = fx - x0;
            float ty = fy - y0;
            Color bottom = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), tx);
            Color top = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), tx);
            return Color.Lerp(bottom, top, ty);
        }

        public void Apply() { }

        // Packs the textures into this one as an atlas (rows of textures, padding pixels apart) and returns each
        // texture's rect in UV space, in the order given; a texture given twice gets the same rect. The atlas is the
        // smallest power-of-two square up to maximumAtlasSize that holds them; if even that is too small, the
        // textures are scaled down until they fit.
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize, bool makeNoLongerReadable)
        {
            List<Texture2D> unique = new List<Texture2D>();
            foreach (Texture2D t in textures)
                if (t != null && !unique.Contains(t)) unique.Add(t);

            int size = 1;
            float scale = 1f;
            Vector2[] places = null;
            while (true)
            {
                places = Layout(unique, padding, size, scale);
                if (places != null) break;
                if (size < maximumAtlasSize) size *= 2;
                else scale *= 0.5f;
            }

            Allocate(size, size);
            for (int i = 0; i < m_pixels.Length; i++) m_pixels[i] = Color.clear;
            Rect[] packed = new Rect[unique.Count];
            for (int i = 0; i < unique.Count; i++)
            {
                Texture2D t = unique[i];
                int w = Math.Max(1, (int)(t.width * scale));
                int h = Math.Max(1, (int)(t.height * scale));
                int ox = (int)places[i].x;
                int oy = (int)places[i].y;
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        SetPixel(ox + x, oy + y, t.GetPixel(x * t.width / w, y * t.height / h));
                packed[i] = new Rect((float)ox / size, (float)oy / size, (float)w / size, (float)h / size);
            }

            Rect[] rects = new Rect[textures.Length];
            for (int i = 0; i < textures.Length; i++)
                rects[i] = textures[i] != null ? packed[unique.IndexOf(textures[i])] : new Rect(0, 0, 0, 0);
            return rects;
        }

        // Shelf layout: textures left to right, a new row when the current one is full; null when they don't fit.
        private static Vector2[] Layout(List<Texture2D> textures, int padding, int size, float scale)
        {
            Vector2[] places = new Vector2[textures.Count];
            int x = 0, y = 0, rowHeight = 0;
            for (int i = 0; i < textures.Count; i++)
            {
                int w = Math.Max(1, (int)(textures[i].width * scale));
                int h = Math.Max(1, (int)(textures[i].height * scale));
                if (w > size || h > size) return null;
                if (x + w > size)
                {
                    x = 0;
                    y += rowHeight + padding;
                    rowHeight = 0;
                }
                if (y + h > size) return null;
                places[i] = new Vector2(x, y);
                x += w + padding;
                rowHeight = Math.Max(rowHeight, h);
            }
            return places;
        }
    }
}
