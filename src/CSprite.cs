/*
 * Widget that draws one cell of a texture sheet; the cells are built on start by CFrameStrip from
 * the line counts and the combined anchors.
 */
using UnityEngine;

public class CSprite : CWidget
{
    public Texture2D m_texture = null;
    public TextAsset m_framesDescriptor = null;
    public CFrame[] m_frames;
    public int m_currentFrame = 0;
    public int m_horizontalLines = 0;
    public int m_verticalLines = 0;
    public Vector2 m_TextureScale = Vector2.one;
    public EAnchor m_anchorX = EAnchor.Left;
    public EAnchor m_anchorY = EAnchor.Top;

    protected override void StartMe()
    {
        m_frames = CFrameStrip.Create(m_horizontalLines, m_verticalLines, m_anchorX | m_anchorY);
    }

    /// <summary>
    /// Wraps n into the frame count: with 4 frames, 6 selects frame 2.
    /// </summary>
    public void SetFrame(int n)
    {
        if (n % m_frames.Length != m_currentFrame)
            m_currentFrame = n % m_frames.Length;
    }

    public CFrame CurrentFrame()
    {
        // Clamps out-of-range indices, including negative ones SetFrame can leave, to the nearest
        // frame.
        m_currentFrame = Mathf.Clamp(m_currentFrame, 0, m_frames.Length - 1);
        return m_frames[m_currentFrame];
    }

    public override Vector2 MinimumArea()
    {
        if (m_texture == null)
        {
            m_size = Vector2.zero;
        }
        else
        {
            CFrame frame = this.CurrentFrame();
            // The frame area is a fraction of the texture: a 0.25-wide cell of a 256-pixel texture
            // at unit scales gives 64 pixels.
            m_size.x = frame.m_area.width * m_texture.width * this.ScaleX * m_TextureScale.x;
            m_size.y = frame.m_area.height * m_texture.height * this.ScaleY * m_TextureScale.y;
        }
        return m_size;
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        CFrame frame = this.CurrentFrame();
        Graphics.DrawTexture(m_area, m_texture, frame.m_area,
            frame.m_left, frame.m_right, frame.m_up, frame.m_bottom, m_color);
    }
}
