/*
 * Creates and caches one item shop page per name inside a tab organizer, and adds uncached
 * coming-soon tabs. The first request for a name instantiates the page prefab, adds it as a named
 * tab, wraps its "ItemLister" selection in an adapter, and stores the adapter by name. Later
 * requests return that stored adapter.
 */
using UnityEngine;
using System.Collections.Generic;

public class CShopTabs {
    private CTabOrganizer m_tabOrganizer;

    private Dictionary<string, CShopPageAdapter> m_pages = new Dictionary<string, CShopPageAdapter>( );

    public CShopTabs( CTabOrganizer tabs ) {
        m_tabOrganizer = tabs;
    }

    private static string s_itemShopPagePrefab    = "ItemShopPage";
    private static string s_comingSoonPagePrefab = "ComingSoonPage";

    public CShopPageAdapter GetPage( string pageName ) {
        CShopPageAdapter page;
        if ( !m_pages.TryGetValue( pageName, out page ) ) {
            var model = AddModel( pageName );
            page = new CShopPageAdapter( model );
            m_pages.Add( pageName, page );
        }
        return page;
    }

    /// <summary>
    /// Forces a sort first so that the index HasChild returns matches the current tab order. A
    /// negative index means the page is not a tab, and the selection is left unchanged.
    /// </summary>
    public void Select( CShopPageAdapter tab ) {
        if ( tab != null && m_tabOrganizer != null ) {
            m_tabOrganizer._forceSort();
            int indexFor = m_tabOrganizer.HasChild( tab.Page );
            if ( indexFor >= 0 ) {
                m_tabOrganizer.Selection = indexFor;
            }
        }
    }

    /// <summary>
    /// Not cached, so each call adds another tab even for the same name.
    /// </summary>
    public void AddComingSoonPage( string pageName ) {
        GameObject comingsoon = (GameObject)Resources.Load( s_comingSoonPagePrefab, typeof( GameObject ) );
        CWidget cb = ( ( GameObject )GameObject.Instantiate( comingsoon ) ).GetComponent<CWidget>();
        m_tabOrganizer.AddChild( cb, true );
        m_tabOrganizer.SetTabName( cb, pageName );
    }

    /// <summary>
    /// Returns null from FindTagged when the prefab lacks an "ItemLister" selection, and GetPage
    /// then passes that on to the adapter.
    /// </summary>
    private CPageSelection AddModel( string pageName ) {
        GameObject pagePrefab = ( GameObject )Resources.Load( s_itemShopPagePrefab, typeof( GameObject ) );
        CWidget pageWidget    = ( ( GameObject )GameObject.Instantiate( pagePrefab ) ).GetComponent<CWidget>();

        m_tabOrganizer.AddChild( pageWidget, true );
        m_tabOrganizer.SetTabName( pageWidget, pageName );

        CPageSelection selection = pageWidget.FindTagged<CPageSelection>( "ItemLister" );
        return selection;
    }
}
