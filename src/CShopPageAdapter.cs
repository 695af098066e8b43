/*
 * Mirrors an observable list of page elements into a page widget. Adding an element applies its
 * model, gives it a priority and attaches its widget. Removing one destroys its widget, and
 * clearing the list clears the page's children. Selection events on the page are turned into a
 * clicked event for the matching element.
 */
using System.Collections.Generic;

public class CShopPageAdapter {
    private IList<CPageElement> m_elements;
    /// <summary>
    /// Counts down from 1000000, so each element gets a lower PriorityFloat than the one added
    /// before it.
    /// </summary>
    private int                 m_internalId = 1000000;
    private CPageSelection      m_page;

    public CShopPageAdapter(CPageSelection page) {
        m_page = page;
        m_page.AddEventListener( this );

        CObservableList<CPageElement> l = new CObservableList<CPageElement>();
        m_elements = l;
        
        l.ListCleared += ListClearedEventHandler;
        l.ItemAdded += delegate(object source, CObservableList<CPageElement>.ListChangedEventArgs e) {
            e.item.Apply();
            e.item.Widget.PriorityFloat = m_internalId--;
            m_page.AddChild( e.item.Widget, true );
        };
        l.ItemRemoved += delegate(object source, CObservableList<CPageElement>.ListChangedEventArgs e) {
            CWidget.DestroyWidget( e.item.Widget, true );
        };
    }

    public CPageSelection Page {
        get {
            return m_page;
        }
    }

    /// <summary>
    /// Only the first element whose widget matches the selection is handled. The original event is
    /// skipped once a match is found.
    /// </summary>
    private void CWidgetSelectedEvent_ItemLister( CWidgetSelectedEvent e ) {
        foreach ( CPageElement model in m_elements ) {
            if ( model.Widget == e.m_selected ) {
                model.Widget.SendEvent( new CPageElementClickedEvent( model.Widget, model ) );
                e.Skip();
                break;
            }
        }
    }

    private void ListClearedEventHandler( object source, System.EventArgs e ) {
        m_page.ClearChilds( true );
    }

    /// <summary>
    /// Returns the live observable list, so changes made by callers drive the page directly.
    /// </summary>
    public IList<CPageElement> GetModels() {
        return m_elements;
    }
}
