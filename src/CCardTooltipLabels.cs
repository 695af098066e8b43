/*
 * Tooltip widget that shows a translated multi-line text, one row per line, using header, content
 * and footer label styles. Text re-interprets TextCode through CRosettaStone only when the code
 * changes and caches the result. MinimumArea and DrawMe split the text the same way and assign
 * stylers the same way, so the measured height matches the rows that are drawn. When the area
 * would cross the screen's right or bottom edge, it is moved left or up by its own size.
 */
using UnityEngine;

public class CCardTooltipLabels : CWidget
{
    public CLabelInstance m_headerLabel;
    public CLabelInstance m_contentLabel;
    public CLabelInstance m_footerLabel;
    public Font m_headerFont;
    public Font m_contentFont;
    public Font m_footerFont;
    public FontStyle m_headerFontStyle = FontStyle.Bold;
    public FontStyle m_contentFontStyle;
    public FontStyle m_footerFontStyle;
    public float lineDistance = 5f;
    public Vector2 m_margin;

    private string m_parsedText;
    /// <summary>
    /// Cache key for m_parsedText; Text compares it with TextCode on every read.
    /// </summary>
    private string m_lastTextCodeInterpreted = string.Empty;

    public string TextCode{ get; set; }
    
    public string Text
    {
        get
        {
            if (m_lastTextCodeInterpreted != TextCode)
            {
                m_lastTextCodeInterpreted = TextCode;
                m_parsedText = CRosettaStone.Interpret(m_lastTextCodeInterpreted, new string[0]);
            }
            return m_parsedText;
        }
    }

    /// <summary>
    /// Each section gets its own new style, so one section's font and font style do not leak into
    /// another.
    /// </summary>
    protected override void AwakeMe()
    {
        base.AwakeMe();
        GUIStyle headerStyle = new GUIStyle();
        headerStyle.fontStyle = m_headerFontStyle;
        headerStyle.font = m_headerFont;
        m_headerLabel.SetStyle(headerStyle);

        GUIStyle contentyStyle = new GUIStyle();
        contentyStyle.fontStyle = m_contentFontStyle;
        contentyStyle.font = m_contentFont;
        m_contentLabel.SetStyle(contentyStyle);

        GUIStyle footerStyle = new GUIStyle();
        footerStyle.fontStyle = m_footerFontStyle;
        footerStyle.font = m_footerFont;
        m_footerLabel.SetStyle(footerStyle);
    }

    protected override void OverrideArea(ref Rect area)
    {
        KeepOnScreen(ref area);
    }

    /// <summary>
    /// Each line is trimmed, and line i uses styler i: header, content, footer; later lines use
    /// the footer.
    /// </summary>
    private string[] GetStringParts()
    {
        string[] lines = Text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            lines[i] = lines[i].Trim();
        }
        return lines;
    }

    private CLabelInstance[] GetBasicLabels()
    {
        return new CLabelInstance[] { m_headerLabel, m_contentLabel, m_footerLabel };
    }

    public override Vector2 MinimumArea()
    {
        string[] lines = GetStringParts();
        // Only three stylers exist, so lines past the third reuse the last one.
        CLabelInstance[] stylers = GetBasicLabels();
        float maxX = 0;
        // Gaps go only between lines: 3 lines with lineDistance 5 at scale 1 start at 10, before
        // the line heights are added.
        float dY = (lines.Length-1) * (lineDistance * ScaleY);

        for (int i = 0; i < lines.Length; i++)
        {
            CLabelInstance styler = stylers[Mathf.Min(i, stylers.Length - 1)];
            styler.SetScale(RealScale);
            Vector2 area = styler.MinimumArea(lines[i]);

            maxX = Mathf.Max(maxX, area.x);
            dY += area.y;
        }
        // The widest line plus both horizontal margins, by the summed heights plus both vertical
        // margins.
        return new Vector2(maxX + m_margin.x * 2 * ScaleX, dY + m_margin.y * 2 * ScaleY);
    }

    /// <summary>
    /// Moves the rect to the other side of its anchor point instead of clamping it: x 900, width
    /// 200 on a 1000-wide screen becomes x 700.
    /// </summary>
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
    
    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        string[] lines = GetStringParts();
        CLabelInstance[] stylers = GetBasicLabels();
        // Working rect inside the scaled margins; its y moves down row by row.
        Rect r = drawArea;
        r.x += m_margin.x * ScaleX;
        r.y += m_margin.y * ScaleY;
        r.width -= m_margin.x * ScaleX * 2;
        r.height -= m_margin.y * ScaleY * 2;

        for (int i = 0; i < lines.Length; i++)
        {
            CLabelInstance styler = stylers[Mathf.Min(i, stylers.Length - 1)];
            styler.SetParentColor(ref m_color);
            styler.SetScale(RealScale);
            // SetScale comes first because the measured height depends on the scaled font size;
            // each row gets exactly its measured height.
            r.height = styler.MinimumArea(lines[i]).y;
            styler.Draw(ref r, lines[i]);
            // The next row starts below this one plus the scaled gap, which matches the spacing
            // counted in MinimumArea.
            r.y += r.height + lineDistance * ScaleY;
        }
    }
}
