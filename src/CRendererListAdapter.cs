/*
 * Makes 3D world objects behind a render target widget hoverable and clickable. On Awake the
 * objects are sorted by x position and the component hooks the widget's mouse-over check and event
 * listening. Each query projects every object's renderer bounds to a screen rectangle and picks
 * the hit whose center is nearest to the pointer. Hover changes and clicks go out as widget
 * events.
 */
using System.Collections.Generic;
using UnityEngine;

public class CRendererListAdapter : CBaseWidgetComponent<CRenderTarget> {
    public CDMDeckBuildGUI m_deckBuilder = null;

    private GameObject m_oldRenderer = null;

    public List<GameObject> m_worldObjects = new List<GameObject>();

    public CRendererListAdapter() {
    }

    /// <summary>
    /// Orders by world x, ascending.
    /// </summary>
    private class XComparer : IComparer< GameObject > {
        public int Compare( GameObject x, GameObject y ) {
            float value = x.transform.position.x - y.transform.position.x;
            if ( value < 0 ) {
                return -1;
            }
            if ( value > 0 ) {
                return 1;
            }
            return 0;
        }
    }

    void Awake() {
        m_worldObjects.Sort( new XComparer() );
        // Makes the widget receive mouse input for the hover and click handling below.
        Widget.m_wantMouse = true;
        Widget.OnMouseOverCheckup += MouseOver;
        Widget.AddEventListener( this );
    }

    protected void CMouseClickEvent( CMouseClickEvent e ) {
        // Handles only clicks sent by this widget. A hit sends CRendererListClick and skips the
        // original event; a miss leaves it to other listeners.
        if ( e.GetSender() == Widget ) {
            Rect cached;
            GameObject go = Check( e.MousePosition, false, out cached );
            if ( go != null ) {
                Widget.SendEvent( new CRendererListClick( Widget, go ) );
                e.Skip();
            }
        }
    }
    
    /// <summary>
    /// Sends an event only when the hovered object changes, including a change to or from nothing.
    /// Returns whether anything is under the pointer.
    /// </summary>
    private bool MouseOver( Vector2 pos ) {
        Rect screenRect;
        GameObject hoveredObject = Check( pos, false, out screenRect );
        if ( hoveredObject != m_oldRenderer ) {
            OnSelectionChanged( m_oldRenderer, hoveredObject, screenRect );
            m_oldRenderer = hoveredObject;
        }
        return hoveredObject != null;
    }

    /// <summary>
    /// Requires every object to have a Renderer in itself or its children. Among rectangles
    /// containing the point, the one whose center is closest wins: distances 10 and 4 pick the
    /// second. Because the test is a strict less-than, a tie keeps the earlier object in the sorted
    /// order. With no hit it returns null and an empty rect.
    /// </summary>
    private GameObject Check( Vector2 point, bool gui, out Rect screenRect ) {
        GameObject goFinal = null;
        float best = float.PositiveInfinity;
        Rect intermediate = new Rect();
        foreach ( GameObject go in m_worldObjects ) {
            Renderer rend = go.GetComponentInChildren<Renderer>();
            Rect rendBox = CRTSSelector.BoundsToScreenRect( rend.bounds, Widget.m_camera );
            if ( gui ) {
                GUI.Box( rendBox, "Lixo atomico" );
            }
            float currDist = Vector2.Distance( point, rendBox.center );
            if ( rendBox.Contains( point ) && currDist < best ) {
                intermediate = rendBox;
                goFinal = go;
                best = currDist;
            }
        }
        screenRect = intermediate;
        return goFinal;
    }
    
    private void OnSelectionChanged( GameObject old, GameObject nuevo, Rect r ) {
        // Nothing is sent while the widget component is disabled, yet MouseOver still records the
        // new object.
        if ( Widget.enabled ) {
            Widget.SendEvent( new CRendererListMouseOuver( Widget, old, nuevo, r ) );
        }
    }
}
