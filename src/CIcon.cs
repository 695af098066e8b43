/*
 * Widget that draws an icon through CIconDrawer, looked up by the upper-cased text of its code.
 * The code is the serialized string unless IconCode has been set to some other object, whose
 * ToString is then used. SetArea centers the icon's natural size in the given area and shrinks it
 * only when the area is smaller.
 */
using UnityEngine;

public class CIcon : CWidget
{
    [SerializeField]
    private string m_iconCode = string.Empty;
    private object m_codeObject = null;
    /// <summary>
    /// Setting null makes the next read fall back to the serialized string.
    /// </summary>
    public object IconCode
    {
        get
        {
            if (m_codeObject == null)
            {
                m_codeObject = m_iconCode;
            }
            return m_codeObject;
        }
        set
        {
            m_codeObject = value;
        }
    }

    protected Vector2 m_position;
    protected bool m_centerSetted = false;
    
    public override Vector2 MinimumArea()
    {
        CIconDrawer.IconSize(IconCode.ToString().ToUpper(), RealScale, ref m_size);
        return m_size;
    }

    public void SetCenter(float x, float y)
    {
        m_position.x = x;
        m_position.y = y;
        m_centerSetted = true;
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        if(drawArea.width > 0 && drawArea.height > 0)
        {
            if(!m_centerSetted)
            {
                m_position.x = drawArea.x + drawArea.width / 2f;
                m_position.y = drawArea.y + drawArea.height / 2f;
            }
            CIconDrawer.InnerDraw(IconCode.ToString().ToUpper(), ref drawArea, ref CURRENT_CLIP, m_color);
        }
    }

    public override void SetArea(ref Rect area)
    {
        MinimumArea();
        m_area.width = Mathf.Min(m_size.x, area.width);
        m_area.height = Mathf.Min(m_size.y,area.height);
        // Example: a 32-wide icon in an area at x 100 with width 50 gets width 32 and x 109.
        m_area.x = area.x + (area.width - m_area.width) / 2;
        m_area.y = area.y + (area.height - m_area.height) / 2;
    }
}
