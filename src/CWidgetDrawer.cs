/*
 * Draws every root widget on each repaint, keeping the widgets in a static map from layer number
 * to widget lists. AddReference registers parentless widgets on layer 0, ChangeWidgetLayer and
 * PromoteWidgetToTopLayer move them, and CheckReferences drops destroyed or newly parented widgets
 * and any empty layers before each pass. NeedSort only sets a flag; the lists are sorted later,
 * before a sorted traversal or a repaint. OnGUI draws the layers from lowest to highest, then a
 * watermark and the mouse cursor, while Update handles debug input and cursor updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CWidgetDrawer : MonoBehaviour
{
    public Texture2D m_waterMark;
    /// <summary>
    /// Reference resolution against which the watermark scale is measured.
    /// </summary>
    public Vector2 m_baseSize = new Vector2(1920, 1080);
    public float m_scaleModifier = 0.5f;
    public EHorizontalAlign m_hAlign;
    public EVerticalAlign m_vAlign;
    public Vector2 m_margin;
    public EScaleFunction m_scaleFunction;
    private Vector2 m_scale;
    private Rect m_area;
    private bool m_debugNotShow;

    public bool m_listDebug = false;
    public bool m_drawDebugArea = false;

    public List<CWidget> m_debugWidgets = new List<CWidget>();

    public List<bool> m_debugActive = new List<bool>();

    private Vector2 m_lastMousePos = new Vector2(-1, -1);
    private Rect m_screenRect = new Rect(0, 0, 0, 0);
    /// <summary>
    /// Starts with an empty handler, so raising it needs no null check.
    /// </summary>
    public event Action<CWidget> m_clickedWidget = (w) => { };

    private Color m_color = Color.white;
    /// <summary>
    /// The first instance to run Start; later instances destroy their own component.
    /// </summary>
    private static CWidgetDrawer m_instance;

    private static List<EWidgetTypeHint> m_disabledTypes = new List<EWidgetTypeHint>();
    private static System.Action<CWidget> cvd;
    private static bool m_needSort = false;
    /// <summary>
    /// Maps each layer number to its root widgets; the sorted dictionary makes plain iteration run
    /// from the lowest layer to the highest.
    /// </summary>
    private static IDictionary<int, List<CWidget>> m_widgetsByLayer = new SortedDictionary<int, List<CWidget>>();

    /// <summary>
    /// Keeps one active drawer, since the map and sort flag are static and shared. A second
    /// instance removes its own component, and the first one adds a CSmartMouse to its object.
    /// </summary>
    public void Start()
    {
        if(m_instance != null)
        {
            Destroy(this);
            return;
        }
        m_instance = this;
        gameObject.AddComponent<CSmartMouse>();
    }

    /// <summary>
    /// The action form never stops the walk early.
    /// </summary>
    public void ForeachWidget(bool needSorted, bool reverse, Action<CWidget, int> act)
    {
        ForeachWidget(needSorted, reverse, (w, i) => { act(w, i); return false; });
    }

    /// <summary>
    /// Walks every root widget layer by layer: ascending, or with reverse from the top layer and
    /// from the end of each list. The index passed is the position within that widget's own layer
    /// list. The walk stops as soon as func returns true. Pruning always runs first, and sorting
    /// too when needSorted is set and a sort is pending.
    /// </summary>
    public void ForeachWidget(bool needSorted, bool reverse, Func<CWidget, int, bool> func)
    {
        if(needSorted)
        {
            // The check references function is called inside
            // the SortIfNeeded if sorting occurs. If no sorting
            // is necessary we need to call the check reference
            // function anyway.
            if (!SortIfNeeded())
            {
                CheckReferences();
            }
        }
        else
        {
            CheckReferences();
        }
        
        if(reverse)
        {
            // Enumerable.Reverse buffers the entries and yields the highest layer first.
            var orderedLayers = m_widgetsByLayer.Reverse();
            foreach (var entry in orderedLayers)
            {
                var list = entry.Value;
                for(int i = list.Count - 1; i >= 0; i--)
                {
                    if(func(list[i], i))
                    {
                        return;
                    }
                }
            }
        }
        else
        {
            foreach(var entry in m_widgetsByLayer)
            {
                var list = entry.Value;
                for (int i = 0; i < list.Count; i++)
                {
                    if (func(list[i], i))
                    {
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Don't recive layers.
    /// </summary>
    public void ForeachWidgetOnTopLayer(bool needSorted, bool reverse, Func<CWidget, int, bool> func)
    {
        if (needSorted)
        {
            // The check references function is called inside
            // the SortIfNeeded if sorting occurs. If no sorting
            // is necessary we need to call the check reference
            // function anyway.
            if (!SortIfNeeded())
            {
                CheckReferences();
            }
        }
        else
        {
            CheckReferences();
        }

        // Only the highest layer is visited; an empty map reports layer 0, which then has no list,
        // so nothing runs.
        int maxLayer = GetHighestLayer();
        List<CWidget> widgets;
        if(m_widgetsByLayer.TryGetValue(maxLayer, out widgets) && maxLayer > -1)
        {
            if (reverse)
            {
                for (int i = widgets.Count - 1; i >= 0;--i )
                {
                    if (func(widgets[i], i))
                    {
                        return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < widgets.Count; ++i)
                {
                    if (func(widgets[i], i))
                    {
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the largest layer key, or 0 when no key is above -1. An empty map, or one with only
    /// negative layers, therefore reports 0 even when no layer 0 exists.
    /// </summary>
    public static int GetHighestLayer()
    {
        int maxLayer = -1;
        foreach (var item in m_widgetsByLayer)
        {
            if(item.Key > maxLayer)
            {
                maxLayer = item.Key;
            }            
        }
        return maxLayer == -1 ? 0 : maxLayer;
    }

    public static bool IsOnTopLayer(CWidget w)
    {
        if(w == null)
        {
            return false;
        }
        // Just in case the supplied widget is not the parent of an hierarchy.
        CWidget parent = w;
        while(parent.Parent != null)
        {
            parent = parent.Parent;
        }
        List<CWidget> widgets;
        if(m_widgetsByLayer.TryGetValue(GetHighestLayer(), out widgets))
        {
            return widgets.Contains(parent);
        }
        return false;
    }

    /// <summary>
    /// Places the widget one layer above the current top: with layers 0 and 2 it lands on layer 3.
    /// The layer it leaves stays in the map, possibly empty, until the next CheckReferences.
    /// </summary>
    public static void PromoteWidgetToTopLayer(CWidget w)
    {
        ChangeWidgetLayer(w, GetHighestLayer() + 1);
    }

    /// <summary>
    /// Removes one occurrence of the widget from each layer, then appends it to newLayer's list,
    /// creating that list if needed. Moving to the same layer only moves the widget to the end of
    /// the list. No sort is requested.
    /// </summary>
    public static void ChangeWidgetLayer(CWidget w, int newLayer)
    {
        foreach(var item in m_widgetsByLayer)
        {
            for(int i = item.Value.Count - 1; i >= 0; --i)
            {
                if(item.Value[i] == w)
                {
                    item.Value.Remove(w);
                    break;
                }
            }
        }

        List<CWidget> list;
        if(!m_widgetsByLayer.TryGetValue(newLayer, out list))
        {
            list = new List<CWidget>();
            m_widgetsByLayer.Add(newLayer, list);
        }
        list.Add(w);        
    }

    /// <summary>
    /// Only non-null parentless widgets are stored. Each one goes to layer 0 and sets the sort
    /// flag. There is no duplicate check, so a second call lists the widget twice. A CStyleSetter
    /// is added if the widget lacks one.
    /// </summary>
    public static void AddReference(CWidget widget)
    {
        if (widget != null)
        {
            if(widget.Parent == null)
            {
                CheckReferences();
                List<CWidget> list;
                if (!m_widgetsByLayer.TryGetValue(0, out list))
                {
                    list = new List<CWidget>();
                    m_widgetsByLayer.Add(0, list);
                }
                list.Add(widget);
                NeedSort();
                if (widget.GetComponent<CStyleSetter>() == null)
                {
                    widget.gameObject.AddComponent<CStyleSetter>();
                }
            }
        }
    }

    public static bool Contains(CWidget widget)
    {
        foreach (var entry in m_widgetsByLayer)
        {
            var list = entry.Value;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == widget)
                {
                    return true;
                }
            }            
        }
        return false;
    }

    /// <summary>
    /// Gives preference to the check references.
    /// </summary>
    private bool SortIfNeeded()
    {
        return SortIfNeeded(true);
    }

    /// <summary>
    /// Returns true only when it sorted. The order comes from CWidget's default comparison. OnGUI
    /// passes false because it has just pruned.
    /// </summary>
    private bool SortIfNeeded(bool p_forceCheckReferences)
    {
        if (!m_needSort)
        {
            return false;
        }
        if (p_forceCheckReferences)
        {
            CheckReferences();
        }
        foreach (var entry in m_widgetsByLayer)
        {
            entry.Value.Sort();        
        }
        m_needSort = false;
        return true;
    }

    public static void NeedSort()
    {
        m_needSort = true;
    }

    /// <summary>
    /// This functions checks for destroyed and already parented widgets.
    /// </summary>
    public static void CheckReferences()
    {
        // Empty layer keys are collected and removed after the loop, because removing dictionary
        // entries while enumerating it throws.
        List<int> remove = new List<int>();
        foreach (var entry in m_widgetsByLayer)
        {
            List<CWidget> widgets = entry.Value;
            for (int i = widgets.Count - 1; i >= 0; --i)
            {
                // Destroyed Unity objects compare equal to null here; a widget that has gained a
                // parent no longer belongs among the roots.
                if (widgets[i] == null || widgets[i].Parent != null)
                {
                    widgets.RemoveAt(i);
                }
            }            
            if(widgets.Count == 0)
            {
                remove.Add(entry.Key);
            }
        }
        foreach (int item in remove)
        {
            m_widgetsByLayer.Remove(item);
        }
    }

    /// <summary>
    /// Returns true only if the type was not already disabled; OnGUI then skips root widgets with
    /// that type hint.
    /// </summary>
    public static bool DisableType(EWidgetTypeHint type)
    {
        if (!m_disabledTypes.Contains(type))
        {
            m_disabledTypes.Add(type);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true only if the type had been disabled.
    /// </summary>
    public static bool EnableType(EWidgetTypeHint type)
    {
        if(m_disabledTypes.Contains(type))
        {
            m_disabledTypes.Remove(type);
            return true;
        }
        return false;
    }

    private void OnGUI()
    {
        // All drawing happens on repaint events only.
        if (Event.current.type == EventType.Repaint)
        {
            CheckReferences();
            if (m_debugNotShow)
            {
                return;
            }
            SortIfNeeded(false);

            if (m_listDebug)
            {
                int totalWidgets = 0;
                foreach (var entry in m_widgetsByLayer)
                {
                    totalWidgets += entry.Value.Count;
                }
                // The debug list only grows to the total widget count; entries past the current
                // count keep older widgets.
                while (totalWidgets > m_debugWidgets.Count)
                {
                    m_debugWidgets.Add(null);
                }
            }
            
            int wid = 0;
            foreach (var entry in m_widgetsByLayer)
            {
                List<CWidget> widgets = entry.Value;
                for (int i = 0; i < widgets.Count; i++)
                {
                    var widget = widgets[i];
                    if (m_listDebug)
                        m_debugWidgets[wid++] = widget;

                    // Disabled types are skipped only after the debug list has recorded them, so
                    // they still appear there.
                    if (m_disabledTypes.Contains(widget.m_typeHint))
                    {
                        continue;
                    }
                    // The screen rect is reset for each widget because SetArea and BeginDraw take
                    // it by reference and may change it.
                    m_screenRect.x = 0;
                    m_screenRect.y = 0;
                    m_screenRect.width = Screen.width;
                    m_screenRect.height = Screen.height;
                    if (widget.m_SetFullScreenIfNoParent)
                    {
                        widget.SetArea(ref m_screenRect);
                    }
                    widget.BeginDraw(ref m_screenRect);
                }
            
                if (m_drawDebugArea)
                {
                    for (int i = widgets.Count - 1; i >= 0; i--)
                    {
                        CWidget w = widgets[i];
                        var mousePos = (Vector2)Input.mousePosition;
                        // Input.mousePosition counts y from the bottom and GUI from the top: on a
                        // 1080-pixel screen, y 100 becomes 980.
                        mousePos.y = Screen.height - mousePos.y;
                        w.MouseOverDFS(mousePos);
                    }
                }
            }

            if (m_waterMark != null)
            {
                // On a 1920×1080 screen with modifier 0.5, both scales start at 0.5 before
                // CUnityUtils.CalculateScale adjusts them for m_scaleFunction; with no change, a
                // 200×100 watermark becomes 100×50.
                m_scale.x = Screen.width * m_scaleModifier / m_baseSize.x;
                m_scale.y = Screen.height * m_scaleModifier / m_baseSize.y;
                CUnityUtils.CalculateScale(ref m_scale, m_scaleFunction);

                m_area.width = m_waterMark.width * m_scale.x;
                m_area.height = m_waterMark.height * m_scale.y;

                switch (m_vAlign)
                {
                    case EVerticalAlign.Top:
                        m_area.y = m_margin.y * m_scale.y;
                        break;
                    case EVerticalAlign.Center:
                        m_area.y = ((Screen.height - m_area.height) / 2);
                        break;
                    case EVerticalAlign.Bottom:
                        // Bottom and right measure the scaled margin from the far edge: with
                        // margin (20,20) and scale 0.5, that 100×50 mark sits at (1810,1020).
                        // Center ignores the margin.
                        m_area.y = Screen.height - ((m_margin.y * m_scale.y) + m_area.height);
                        break;
                }

                switch (m_hAlign)
                {
                    case EHorizontalAlign.Left:
                        m_area.x = m_margin.x * m_scale.x;
                        break;
                    case EHorizontalAlign.Center:
                        m_area.x = (Screen.width - m_area.width) / 2;
                        break;
                    case EHorizontalAlign.Right:
                        m_area.x = Screen.width - ((m_margin.x * m_scale.x) + m_area.width);
                        break;
                }
                GUI.DrawTexture(m_area, m_waterMark);
            }

            // Draw mouse cursor.
            DrawMouse();
            
            // Marks the repaint event as used once everything is drawn.
            Event.current.Use();
        }
    }

    public void DrawMouse()
    {
        CMouseAimPositionHelper.Draw();
    }
    
    public void Update()
    {
        // Pruning also runs every frame, outside the GUI pass.
        CheckReferences();
        // In debug-area mode, a right click is offered to every root widget, top layer and
        // last-listed first.
        if (m_drawDebugArea && Input.GetMouseButtonDown(1))
        {
            var mousePos = (Vector2)Input.mousePosition;
            mousePos.y = Screen.height - mousePos.y;
            foreach (var entry in m_widgetsByLayer.Reverse())
            {
                List<CWidget> widgets = entry.Value;
                for (int i = widgets.Count - 1; i >= 0; i--)
                {
                    CWidget w = widgets[i];
                    w.DebugChangeDFS(mousePos);
                }
            }
        }
        if (Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift))
        {
            if(Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl))
            {
                if(Input.GetKeyDown(KeyCode.I))
                {
                    m_debugNotShow = !m_debugNotShow;
                }
            }
        }
        CInterfaceCursorProvider.UpdateAllCursors();
    }
}
