/*
 * A collapsible section: a title label reading "+ name" when closed or "- name" when open, with
 * its children stacked below. Clicking the title, or the default interaction, toggles TagIsOpen,
 * which switches every child's activity. Only active children are measured and placed.
 * m_dockTitleArea, set in both CalculateAreas and DrawMe, is the click target and the selection
 * area.
 */
using UnityEngine;

public class CWidgetDocker : CWidget
{
    private bool m_tagIsOpen = false;

    public bool TagIsOpen
    {
        get { return m_tagIsOpen; }
        set
        {
            // Children are only touched when the state really changes.
            if (m_tagIsOpen != value)
            {
                m_tagIsOpen = value;
                ForeachChild(true, false, false, (CWidget w, int i) => { w.SetActivity(m_tagIsOpen); });
            }
        }
    }

    public bool m_drawTagOnOpen = true;

    private Rect m_dockTitleArea;
    private Vector2 m_dockTitleSize;

    public CLabelInstance m_label;

    private string TagName { get { return (m_tagIsOpen ? "- " : "+ ") + name; } }
    
    protected override void BeforeAwake()
    {
        base.BeforeAwake();

        OnGUIStyleSetted += (GUIStyle style) => { m_label.SetStyle(style); };
        OnLocalScaleChanged += (Vector2 scale) => { m_label.SetScale(scale); };

        m_wantMouse = true;
        AddEventListener(this);

        OnChildAdded += (CWidget w) =>
        {
            // New children follow the current open state.
            w.SetActivity(TagIsOpen);
        };
    }

    protected void CMouseClickEvent(CMouseClickEvent e)
    {
        if (e.GetSender() == this && m_dockTitleArea.Contains(e.MousePosition))
        {
            TagIsOpen = !TagIsOpen;
            e.Skip();
        }
    }

    public override void DebugDrawMe()
    {
        base.DebugDrawMe();

        GUI.Box(m_dockTitleArea, "Tag");
    }

    protected override bool BaseDefaultInteraction(IInterfaceCursor cursor)
    {
        TagIsOpen = !TagIsOpen;
        return true;
    }

    public override void DrawMe(ref Rect drawArea, ref Rect maskArea)
    {
        // The title shows while closed, and while open only when m_drawTagOnOpen is set.
        if (m_drawTagOnOpen || !m_tagIsOpen)
        {
            m_dockTitleArea.x = drawArea.x;
            m_dockTitleArea.y = drawArea.y;
            m_dockTitleArea.width = drawArea.width;
            m_dockTitleArea.height = m_dockTitleSize.y;

            m_label.Draw(ref m_dockTitleArea, TagName);
        }
    }

    public override void UpdateSelectionArea(ref Rect drawArea)
    {
        // Only the title strip counts as the selection area.
        this.m_selectionArea = m_dockTitleArea;
    }

    public override Vector2 MinimumArea()
    {
        // Measured with the current prefix, so the width follows the open state.
        m_dockTitleSize = m_label.MinimumArea(TagName);

        // Width is the widest of the title and the active children; height is their sum.
        m_size.x = m_dockTitleSize.x;
        m_size.y = m_dockTitleSize.y;

        ForeachChild(true, false, true, (CWidget w, int i) =>
        {
            if (w.m_isActive)
            {
                w.MeasureArea();
                m_size.x = Mathf.Max(w.m_size.x, m_size.x);
                m_size.y += w.m_size.y;
            }
        });

        return m_size;
    }

    public override void CalculateAreas()
    {
        // Refreshes m_dockTitleSize and the children's measured sizes, which the placement below
        // reads.
        MinimumArea();

        m_dockTitleArea.x = m_area.x;
        m_dockTitleArea.y = m_area.y;
        m_dockTitleArea.width = m_area.width;
        m_dockTitleArea.height = m_dockTitleSize.y;

        float childY = m_dockTitleArea.yMax;

        ForeachChild(true, false, true, (CWidget w, int i) =>
        {
            if (w.m_isActive)
            {
                // Each active child gets its measured height, stacked below the title.
                w.SetArea(new Rect(m_area.x, childY, m_area.width, w.m_size.y));
                childY += w.m_size.y;
            }
        });
    }
}
