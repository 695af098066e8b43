/*
 * Icon that, while its cooldown tool reports time above zero, draws a faded icon over the top part
 * of its area. The height of that part is the current time divided by the cooldown.
 */
using UnityEngine;

public class CIconCooldown : CIcon
{
    public string m_fadedIconCode;
    public ICooldownTool m_tool;

    protected override void StartMe()
    {
        base.StartMe();
        // Upper-cased once here, because DrawMe uses it as it is. It must not be null at start.
        m_fadedIconCode = m_fadedIconCode.ToUpper();
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        if (drawArea.width > 0 && drawArea.height > 0 && m_tool!=null)
        {
            if (!m_centerSetted)
            {
                m_position.x = drawArea.x + drawArea.width / 2f;
                m_position.y = drawArea.y + drawArea.height / 2f;
            }
            // Example: cooldown 10 and current time 4 make the overlay cover the top 40% of the
            // height.
            Rect r = new Rect(drawArea.x, drawArea.y, drawArea.width, drawArea.height * GetValue());

            CIconDrawer.InnerDraw(IconCode.ToString().ToUpper(), ref drawArea, ref m_position, RealScale, m_color);

            if (m_tool.GetCurrentTime() > 0)
            {
                CIconDrawer.InnerDraw(m_fadedIconCode, ref r, ref m_position, RealScale, m_color);
            }
        }
    }

    public void SetCooldownTool(ICooldownTool t)
    {
        m_tool = t;
    }

    private float GetValue()
    {
        if(m_tool==null)
        {
            return 0f;
        }
        // Cooldowns of 0.3 or less always give the full overlay height.
        if(m_tool.GetCooldown() <= 0.3f)
        {
            return 1f;
        }
        if (m_tool.GetCurrentTime()==m_tool.GetCooldown())
        {
            return 1f;
        }
        return m_tool.GetCurrentTime()/m_tool.GetCooldown();
    }
}
