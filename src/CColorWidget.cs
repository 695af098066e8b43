/*
 * Draws a solid color swatch by stretching a 1x1 texture over the widget's area. The texture's
 * pixel is rewritten only when the selected color or the widget's alpha changes.
 */
using UnityEngine;

public class CColorWidget : CWidget {
    public Color     m_selectedColor;
    private Color    m_lastColor;
    private Texture2D m_fakeTexture;

    protected override void StartMe() {
        m_fakeTexture             = new Texture2D( 1, 1, TextureFormat.ARGB32, false );
        // Overwritten straight away by SubUpdateColor, which copies the widget's own alpha.
        m_selectedColor.a         = 1f;

        SubUpdateColor();
    }

    public override void DrawMe( ref Rect drawArea, ref Rect maskArea ) {
        if ( m_selectedColor != m_lastColor || m_selectedColor.a != m_color.a ) {
            SubUpdateColor();
        }

        // Insets the rectangle by 2 on every side: a 20x20 rect at (0,0) becomes (2,2,16,16),
        // which is then clipped to maskArea.
        Rect newRect    = drawArea;
        newRect.x      += 2;
        newRect.y      += 2;
        newRect.height -= 4;
        newRect.width  -= 4;
        CCriticalMath.Intersection( ref newRect, ref maskArea, ref newRect );
        Graphics.DrawTexture( newRect, m_fakeTexture );
    }

    public override Vector2 MinimumArea() {
        return new Vector2( 16 * ScaleX, 16 * ScaleY );
    }

    /// <summary>
    /// Forces the swatch alpha to follow m_color.a and records the color so DrawMe can detect the
    /// next change.
    /// </summary>
    protected void SubUpdateColor() {
        m_selectedColor.a   = m_color.a;
        m_lastColor         = m_selectedColor;
        m_fakeTexture.SetPixel( 0, 0, m_selectedColor );
        m_fakeTexture.Apply();
    }
}
