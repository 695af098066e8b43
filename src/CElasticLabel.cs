/*
 * Label that measures and draws its text line by line, with its own font, style and size for each
 * line. The first line uses the header settings, the last line the footer settings, and the lines
 * between use the content settings. SetFont writes straight into the style and into m_label's font
 * size, so MinimumArea and DrawMe call it before measuring each line. The area is moved left or up
 * when it would cross the screen edge.
 */
using UnityEngine;

public class CElasticLabel : CLabel
{
    public Font m_headerFont;
    public Font m_contentFont;
    public Font m_footerFont;
    public int m_headerFontSize;
    public int m_contentFontSize;
    public int m_footerFontSize;
    public FontStyle m_headerFontStyle = FontStyle.Bold;
    public FontStyle m_contentFontStyle;
    public FontStyle m_footerFontStyle;
    
    public float lineDistance = 5f;
    public Vector2 m_margin;


    public int sizeasd;
    
    protected override void AwakeMe()
    {
        base.AwakeMe();
        SetStyle(0, new GUIStyle());
    }

    protected override void OverrideArea(ref Rect area)
    {
        KeepOnScreen(ref area);
    }

    public override Vector2 MinimumArea()
    {
        string[] lines = Text.Split('\n');
        GUIContent content = new GUIContent();
        float maxX = 0;
        float dY = 0;

        for (int i = 0; i < lines.Length; i++)
        {
            SetFont(i,lines.Length);

            content.text = lines[i];
            // Each line's width is padded by 10% over its measured width: 200 becomes 220.
            float x = m_guiStyle.CalcSize(content).x * 1.1f;
            // Every line, the last included, adds a scaled gap after itself.
            dY += m_guiStyle.CalcSize(content).y + lineDistance*ScaleY;
            if (x > maxX)
            {
                maxX = x;
            }
        }
        Rect r = m_area;
        r.width = maxX + m_margin.x * 2 * ScaleX;
        r.height = dY + m_margin.y * 2 * ScaleY;
        return new Vector2(r.width,r.height);
    }

    private void KeepOnScreen(ref Rect r)
    {
        if (r.x + r.width > Screen.width)
        {
            r.x -= r.width;
        }
        if (r.y + r.height > Screen.height)
        {
            r.y -= r.height;
        }
    }

    private void SetFont(int i, int size)
    {
        int lineNumber = i + 1;
        if (lineNumber==size)
        {
            m_label.m_fontSize = m_footerFontSize;
            
            m_guiStyle.font = m_footerFont;
            m_guiStyle.fontStyle = m_footerFontStyle;
            // Truncated and never below 1: size 15 at scale 0.9 gives 13, and size 10 at scale
            // 0.05 gives 1.
            m_guiStyle.fontSize = (int)Mathf.Max(1f, m_footerFontSize * ScaleY);
        }
        else if(lineNumber == 1)
        {
            m_label.m_fontSize = m_headerFontSize;

            m_guiStyle.font = m_headerFont;
            m_guiStyle.fontStyle = m_headerFontStyle;
            m_guiStyle.fontSize = (int)Mathf.Max(1f, m_headerFontSize * ScaleY);
        }
        else
        {
            m_label.m_fontSize = m_contentFontSize;

            m_guiStyle.font = m_contentFont;
            m_guiStyle.fontStyle = m_contentFontStyle;
            m_guiStyle.fontSize = (int)Mathf.Max(1f, m_contentFontSize * ScaleY);
        }
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        string[] lines = Text.Split('\n');
        sizeasd = lines.Length;
        GUIContent content = new GUIContent();
        // drawArea is passed by ref, so these shifts and the per-line changes below also change
        // the caller's rect.
        drawArea.x += m_margin.x*ScaleX;
        drawArea.y += m_margin.y * ScaleY;
        drawArea.width -= m_margin.x * 2 * ScaleX;
        drawArea.height -= m_margin.y * 2 * ScaleY;
        
        for (int i = 0; i < lines.Length; i++)
        {
            SetFont(i,lines.Length);

            content.text = lines[i];
            drawArea.width = m_guiStyle.CalcSize(content).x * 1.1f;
            // The row height is the line's measured height plus the gap; the next row starts
            // directly below it.
            drawArea.height = m_guiStyle.CalcSize(content).y + lineDistance;
            InternalDraw(ref drawArea, lines[i]);
            drawArea.y += drawArea.height;
        }
    }
}
