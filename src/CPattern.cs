using System;
using UnityEngine;

/// <summary>
/// This class represents a Pattern to fill widget's background. 
/// A "Brush". 
/// </summary>
[Serializable]
public class CPattern
{
    /// <summary>
    /// Type of Pattern
    /// </summary>
    public EPatternType m_type;

    /// <summary>
    /// Color Influence (Do we multiply or add to the original color in the texture?)
    /// </summary>
    public EColorInfluence m_colorInfluence = EColorInfluence.Multiply;

    private Color m_color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    /// <summary>
    /// Desired Color
    /// </summary>
    public Color m_desiredColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);

    /// <summary>
    /// The spatial in the texture we want to snap from. 
    /// </summary>
    public Texture2D m_base;

    #region BorderData
    // The maximum size in pixels for each side of border.
    private int m_leftBorder;
    private int m_rightBorder;
    private int m_topBorder;
    private int m_bottomBorder;
    #endregion
    #region AptRectsAndTemps
    // Some temp rects and stuctures to calculate right position. 
    private Rect tempAtlas;
    private Rect intersectedRectAbsolute;
    private Rect intersectedRect;
    private Rect absoluteRect;
    private Rect usedClip;
    private Rect passedArea;
    #endregion

    /// <summary>
    /// Initialize without a texture. 
    /// </summary>
    public CPattern()
    {
    }

    /// <summary>
    /// Initialize with a solid background color (and properly setup some vars).
    /// </summary>
    public CPattern(Color color)
    {
        // A solid colour uses the white texture, so the tint alone decides the drawn colour.
        this.m_desiredColor = m_color = color;

        m_base = CStaticTextures.GetWhiteTextures();
    }

    /// <summary>
    /// DRAW IT!
    /// </summary>
    /// <param name="rect">Panel Rect.</param>
    /// <param name="scale">Panel scale.</param>
    /// <param name="color">Panel color</param>
    public void Draw(ref Rect rect, ref Vector2 scale, ref Color color)
    {
        // Uses the widget system's current clip rectangle.
        this.Draw(ref rect, ref scale, ref color, ref CWidget.CURRENT_CLIP);
    }

    /// <summary>
    /// DRAW IT!
    /// </summary>
    /// <param name="rect">Panel Rect.</param>
    /// <param name="scale">Panel scale.</param>
    /// <param name="color">Panel color</param>
    /// <param name="clip">Panel clipping rectangle.</param>
    public void Draw(ref Rect rect, ref Vector2 scale, ref Color color, ref Rect clip)
    {
        // Nothing is drawn without a texture or for a zero-size rect, which also keeps the
        // divisions below off zero texture dimensions.
        if (m_base != null && rect.width > 0 && rect.height > 0)
        {
            // The UV rect defaults to one whole copy of the texture stretched over the rect; any
            // pattern type not listed below keeps this.
            tempAtlas.width = 1.0f;
            tempAtlas.height = 1.0f;
            switch (m_type)
            {
                case EPatternType.Repeat:
                    // The UV size is how many texture copies fit across the rect. Example: a 256
                    // px wide rect, a 64 px texture and scale 2 give 256 / (64 * 2) = 2 copies.
                    tempAtlas.width = rect.width / (m_base.width * scale.x);
                    tempAtlas.height = rect.height / (m_base.height * scale.y);
                    break;
                case EPatternType.ScaleX:
                    // Only the vertical count is computed here, so the texture is stretched once
                    // horizontally.
                    tempAtlas.height = rect.height / (m_base.height * scale.y);
                    break;
                case EPatternType.ScaleY:
                    // Only the horizontal count is computed here, so the texture is stretched once
                    // vertically.
                    tempAtlas.width = rect.width / (m_base.width * scale.x);
                    break;
            }

            usedClip = clip;
            passedArea = rect;

            // The rect is relative to the clip, so it is moved into the clip's absolute space
            // before the two are intersected.
            absoluteRect.x = rect.x + clip.x;
            absoluteRect.y = rect.y + clip.y;
            absoluteRect.width = rect.width;
            absoluteRect.height = rect.height;
            
            CCriticalMath.Intersection(ref absoluteRect, ref clip, ref intersectedRectAbsolute);

            // Pixels cut off by the clip are converted to texture copies and subtracted, so the
            // visible part keeps the same texel density instead of squeezing the whole pattern.
            float uPerPixel = tempAtlas.width / rect.width;
            float vPerPixel = tempAtlas.height / rect.height;
            tempAtlas.width += (intersectedRectAbsolute.width - absoluteRect.width) * uPerPixel;
            tempAtlas.height += (intersectedRectAbsolute.height - absoluteRect.height) * vPerPixel;
            
            // Pixels cut from the left shift the UV start by the same number of copies.
            tempAtlas.x = (intersectedRectAbsolute.x - absoluteRect.x) * uPerPixel;
            // UV y grows upward while screen y grows downward, so the start is measured down from
            // the top (1) by the cut top pixels, then by the visible height.
            tempAtlas.y = 1.0f - (((intersectedRectAbsolute.y - absoluteRect.y) * vPerPixel)) - tempAtlas.height;

            // The intersection goes back to clip-relative coordinates for drawing.
            intersectedRect.x = intersectedRectAbsolute.x - clip.x;
            intersectedRect.y = intersectedRectAbsolute.y - clip.y;
            intersectedRect.width = intersectedRectAbsolute.width;
            intersectedRect.height = intersectedRectAbsolute.height;

            CUnityUtils.SetColor(ref m_colorInfluence, ref m_desiredColor, ref color, ref m_color);

            // Graphics.DrawTexture treats 0.5 as the neutral tint, so the colour is halved to make
            // white leave the texture unchanged.
            Graphics.DrawTexture(intersectedRect, m_base, tempAtlas, m_leftBorder, m_rightBorder, m_topBorder, m_bottomBorder, m_color / 2f);
        }
    }
}
