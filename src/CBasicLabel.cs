/*
 * Measures and draws a text label with Unity's immediate-mode GUI. CLabelInstance holds a label's
 * look and writes its anchor, wrap flag and scaled font size into the GUIStyle it was handed
 * before it measures or draws. Drawing puts down an optional background pattern, then each shadow
 * entry's offset copies, then the text itself. CBasicLabel is the widget wrapper: before it sizes
 * or draws, it passes its style, RealScale and color to the instance, because the instance's
 * results depend on them. Its text comes from the abstract TextProvider.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shadow that draws the text m_shadowIterations times. The copies are evenly spaced on an ellipse
/// around the label, with a radius proportional to the font size and scaled on each axis.
/// </summary>
[System.Serializable]
public class CTextShadowInfo
{
    public float m_shadowDistanceRelative = 0.1f;
    public Vector2 m_shadowOffset;
    public int m_shadowIterations = 10;
    public float m_beginAngle;
    public Color m_shadowColor = Color.black;
    public EColorInfluence m_shadowColorInfluence = EColorInfluence.Multiply;
    private Color m_sColor;
    private Rect m_shadowArea;

    public CTextShadowInfo()
    { }

    public CTextShadowInfo(float distancePercentage, int iterations, Color shadowColor)
        : this()
    {
        m_shadowDistanceRelative = distancePercentage;
        m_shadowIterations = iterations;
        m_shadowColor = shadowColor;
    }

    public CTextShadowInfo(CTextShadowInfo orig)
    {
        m_shadowDistanceRelative = orig.m_shadowDistanceRelative;
        m_shadowOffset = orig.m_shadowOffset;
        m_shadowIterations = orig.m_shadowIterations;
        m_shadowColor = orig.m_shadowColor;
        m_shadowColorInfluence = orig.m_shadowColorInfluence;
        m_beginAngle = orig.m_beginAngle;
    }

    public void Draw(string text, ref Rect area, ref Color usedColor, GUIStyle guiStyle, ref Vector2 scale)
    {
        if (guiStyle == null)
        {
            return;
        }
        
        // The radius follows the font: 0.1 relative at fontSize 20 gives 2 pixels before scaling.
        float shadowDistanceFromCenter = m_shadowDistanceRelative * guiStyle.fontSize;
        if (m_shadowIterations > 0)
        {
            m_shadowArea.width = area.width;
            m_shadowArea.height = area.height;
            // Combines the shadow color with the passed color according to the influence mode and
            // writes the result into m_sColor.
            CUnityUtils.SetColor(ref m_shadowColorInfluence, ref m_shadowColor, ref usedColor, ref m_sColor);
            // This overwrites the style's text color; the label resets it to its own color once
            // all shadows are drawn.
            guiStyle.normal.textColor = m_sColor;
            float dx = shadowDistanceFromCenter * scale.x;
            float dy = shadowDistanceFromCenter * scale.y;
            float xOffset = area.x + m_shadowOffset.x * scale.x;
            float yOffset = area.y + m_shadowOffset.y*scale.y;
            // The iteration check above keeps this from dividing by zero. Example: 4 iterations
            // give a step of π/2, so copies sit at the begin angle, then at 90°, 180° and 270°
            // past it.
            float dAngle = Mathf.PI * 2 / m_shadowIterations;
            float maxAngle = m_beginAngle + Mathf.PI * 2f;
            for (float angle = m_beginAngle; angle < maxAngle; angle += dAngle)
            {
                m_shadowArea.x = dx * Mathf.Cos(angle) + xOffset;
                m_shadowArea.y = dy * Mathf.Sin(angle) + yOffset;
                GUI.Label(m_shadowArea, text, guiStyle);
            }
        }
    }
}

/// <summary>
/// Per-label settings and cached layout state. SetStyle stores the given GUIStyle by reference, and
/// SetStyle() later writes into it, so a style handed to several instances carries the settings of
/// whichever one ran last.
/// </summary>
[System.Serializable]
public class CLabelInstance
{
    private Rect m_area;
    public Color m_color = Color.white;
    public EColorInfluence m_parentColorInfluence = EColorInfluence.Multiply;
    public TextAnchor m_anchor = TextAnchor.MiddleCenter;
    public int m_fontSize = 16;
    public bool m_wrapText;
    public float m_paragraphWidth;
    public Vector2 m_margin;
    public int m_textOverdraws;
    public bool m_wordWrap;
    
    /// <summary>
    /// desenha o fundo da letra
    /// </summary>
    public CPattern m_bkg;

    /// <summary>
    /// Starts with one default shadow, which draws 10 copies at a distance of 0.1 of the font size.
    /// </summary>
    public List<CTextShadowInfo> m_shadows = new List<CTextShadowInfo>() { new CTextShadowInfo() };
    private GUIContent m_content = new GUIContent();
    private Color m_usedColor;
    private Color m_parentColor = Color.white;
    private GUIStyle m_guiStyle = new GUIStyle();
    private Vector2 m_scale;
    private Vector2 m_size = Vector2.zero;

    /// <summary>
    /// Never fails on an empty list: it adds a default shadow first when there are none.
    /// </summary>
    public CTextShadowInfo LastOverlay
    {
        get
        {
            if (m_shadows.Count <= 0)
            {
                m_shadows.Add(new CTextShadowInfo());
            }
            return m_shadows[m_shadows.Count - 1];
        }
    }

    public float ScaledMarginX{get { return m_margin.x * m_scale.x; }}
    public float ScaledMarginY { get { return m_margin.y * m_scale.y; } }

    /// <summary>
    /// A null style is rejected and the previous style is kept.
    /// </summary>
    public void SetStyle(GUIStyle guiStyle)
    {
        if(guiStyle != null)
            m_guiStyle = guiStyle;
        else
            Debug.LogError("Propagate null style");
    }

    public void SetScale(Vector2 scale)
    {
        m_scale = scale;
    }

    public void SetParentColor(ref Color color)
    {
        m_parentColor = color;
    }

    public Vector2 MinimumArea(string text)
    {
        SetStyle();
        m_content.text = text;

        m_size = m_guiStyle.CalcSize(m_content);

        if(m_wrapText)
        {
            float height = m_guiStyle.CalcHeight(m_content, m_paragraphWidth * m_scale.x);

            if(height > m_size.y)
            {
                m_size.x = m_paragraphWidth * m_scale.x;
                m_size.y = height;
            }
        }

        m_size.x += m_margin.x * m_scale.x * 2f;
        m_size.y += m_margin.y * m_scale.y * 2f;

        return m_size;
    }

    private void SetStyle()
    {
        if(m_guiStyle == null)
        {
            return;
        }
        m_guiStyle.alignment = m_anchor;
        m_guiStyle.wordWrap = m_wordWrap;
        // The font size follows the vertical scale, rounded to nearest and never below 1: 16 at
        // scale 0.5 gives 8, and at scale 0.01 gives 1.
        m_guiStyle.fontSize = Mathf.Max((int)(m_fontSize * 1f * m_scale.y + 0.5f), 1);
    }

    /// <summary>
    /// Shrinks orig by the scaled margin on every side: a 100x40 rect with margin (5,2) at scale 1
    /// becomes 90x36, moved by (5,2).
    /// </summary>
    private void RemoveMargin(Rect orig, ref Rect output)
    {
        float dW = ScaledMarginX;
        float dH = ScaledMarginY;
        output.x = orig.x + dW;
        output.y = orig.y + dH;
        output.width = orig.width - dW * 2;
        output.height = orig.height - dH * 2;
    }

    /// <summary>
    /// The background covers the full area, while the text uses the area inside the margins.
    /// Shadows come before the text so the text ends up on top.
    /// </summary>
    public void Draw(ref Rect drawArea, string text)
    {
        if (m_bkg != null && m_bkg.m_base != null)
        {
            m_bkg.Draw(ref drawArea, ref m_scale, ref m_parentColor, ref CWidget.CURRENT_CLIP);
        }
        
        RemoveMargin(drawArea, ref m_area);
        SetStyle();

        // Works out the text color from m_color and the parent color by the influence mode.
        CUnityUtils.SetColor(ref m_parentColorInfluence, ref m_color, ref m_parentColor, ref m_usedColor);

        

        foreach (CTextShadowInfo overlayInfo in m_shadows)
        {
            overlayInfo.Draw(text, ref m_area, ref m_parentColor, m_guiStyle, ref m_scale);
        }
        // This has to follow the shadow loop, because each shadow leaves its own color in the
        // style.
        m_guiStyle.normal.textColor = m_usedColor;
        GUI.Label(m_area, text, m_guiStyle);
        // Draws the same text again in the same place once for each overdraw; with zero, the text
        // is drawn in a single pass.
        for (int j = 0; j < m_textOverdraws; j++)
        {
            GUI.Label(m_area, text, m_guiStyle);
        }
    }
}

/// <summary>
/// Widget that shows TextProvider's string through m_label; subclasses supply the text.
/// </summary>
public abstract class CBasicLabel : CWidget
{
    public CLabelInstance m_label;
    protected abstract string TextProvider();
    /// <summary>
    /// Extra size in unscaled units, added to the measured minimum area after scaling.
    /// </summary>
    public Vector2 m_sizeSafe = Vector2.zero;
    private Vector2 m_sizeSafeScaled = Vector2.zero;

    public string Text
    {
        get
        {
            return TextProvider();
        }
    }

    /// <summary>
    /// Without a style, it logs the widget name and returns 1x1. Otherwise it takes the larger of
    /// the label size and the children's area on each axis and adds the scaled safe size. Example:
    /// label 100x20, children 80x30, safe (10,0) at scale 1 gives 110x30.
    /// </summary>
    public override Vector2 MinimumArea()
    {
        if (m_guiStyle == null)
        {
            Debug.Log(name);
            return Vector2.one;
        }

        m_label.SetStyle(m_guiStyle);
        m_label.SetScale(RealScale);

        m_sizeSafeScaled.x = m_sizeSafe.x * RealScale.x;
        m_sizeSafeScaled.y = m_sizeSafe.y * RealScale.y;

        return Vector2.Max(m_label.MinimumArea(Text), ChildsArea()) + m_sizeSafeScaled;
    }

    /// <summary>
    /// Scale, style and color are passed on at every draw, because the instance measures and draws
    /// from its own copies.
    /// </summary>
    protected void InternalDraw(ref Rect drawArea, string text)
    {
        m_label.SetScale(RealScale);
        m_label.SetStyle(m_guiStyle);
        m_label.SetParentColor(ref m_color);
        m_label.Draw(ref drawArea, text);
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        InternalDraw(ref drawArea, Text);
    }
}
