/*
 * Draws one item icon in a grid cell and reports where it was drawn. Draw paints the icon at the
 * given rectangle, or 15% larger around its centre while MouseIn has marked it hovered. It
 * overlays the equipped marker when Equiped is set and stores the drawn area, shifted by the mask
 * origin, for GetLastDrawnArea.
 */
using System;
using UnityEngine;

/// <summary>
/// Small wrapper to include on grids.
/// </summary>
public class CItemBoxModel: IImageBoxModel {

    /// <summary>
    /// Holds the unenlarged cell rectangle from the last Draw, offset by the mask's x and y; it
    /// stays zero-sized until Draw runs.
    /// </summary>
    private Rect m_lastArea = new Rect(0,0,0,0);

    public IItemDescription m_item;

    private bool m_onMouse;

    private bool m_equiped;
    private Texture2D m_equipedText;

    

    public CItemBoxModel(IItemDescription item) {
        m_item = item;
        m_equipedText = (Texture2D)Resources.Load("itemSelectedMarker", typeof(Texture2D));
    }

    public CItemBoxModel(IItemDescription item, bool equiped)
        : this(item){
        m_equiped = equiped;
    }

    public bool Equiped {
        set { m_equiped = value; }
        get { return m_equiped; }
    }

    public string Description {
        get { return m_item.Id + "_description"; }
    }

    public void Draw(CWidget drawer, ref Rect onScreenRect, ref Rect mask)
    {
        m_lastArea = onScreenRect;

        Rect realRect = onScreenRect;
        // Grows the cell 15% on each axis around its centre: a 100-wide cell gives delta 15, so x
        // moves left 7.5 and width becomes 115.
        float delta = realRect.width * 0.15f;
        float deltaY = realRect.height * 0.15f;

        realRect.x -= delta / 2;
        realRect.y -= deltaY/2;
        realRect.width += delta;
        realRect.height += deltaY;

        if (m_onMouse) {
            CIconDrawer.InnerDraw(m_item.Id.ToUpper(), ref realRect, ref mask, Color.white);
        }
        else {
            CIconDrawer.InnerDraw(m_item.Id.ToUpper(), ref onScreenRect, ref mask, Color.white);
        }
        // The marker is sized from the enlarged rectangle even when the icon is drawn unenlarged,
        // adding 25% more: 115 wide becomes 143.75.
        if (m_equiped) {
            Rect axisRect = realRect;
            float deltaMark = realRect.width * 0.25f;
            float deltaMarkY = realRect.height * 0.25f;

            axisRect.x -= deltaMark / 2;
            axisRect.y -= deltaMarkY / 2;
            axisRect.width += deltaMark;
            axisRect.height += deltaMarkY;
            GUI.DrawTexture(axisRect, m_equipedText);
        }

        m_lastArea.x += mask.x;
        m_lastArea.y += mask.y;
    }

    /// <summary>
    /// Returns true for any point without testing it.
    /// </summary>
    public bool Click(ref Vector2 onScreenPoint)
    {
        return true;
    }

    public void MouseIn()
    {
        m_onMouse = true;
    }

    public void MouseOut()
    {
        m_onMouse = false;
    }


    public Rect GetLastDrawnArea() {
        return m_lastArea;
    }
}
