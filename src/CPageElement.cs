/*
 * Pairs a page model with a widget built from a Resources prefab. The static overloads choose the
 * prefab from the model's type. The compiler picks the overload from the argument's static type,
 * so a model held as a base type may not reach the intended overload. The model is bound to the
 * widget here, but its content is written only by Apply.
 */
using System;
using UnityEngine;

public class CPageElement {
    private IPageModel m_model;
    private CWidget m_widget;
    
    private CPageElement( string prefabPath, IPageModel model ) {
        UnityEngine.Object prefab = Resources.Load( prefabPath );
        // Uses the first CWidget found in the instantiated prefab or its children.
        m_widget = ( ( GameObject ) GameObject.Instantiate( prefab ) ).GetComponentInChildren<CWidget>();
        m_model = model;
        // Binds the widget so that the model's per-update refresh is hooked.
        m_model.SetWidget( m_widget );
        if ( model.RoundIcon ) {
            // Round-icon models swap the selection frame's background for the "ROUNDED_SELECTOR"
            // texture.
            m_widget.ExecuteOnTagged<CWidget>( "rfSelection", ( w ) => {
                w.m_backgroud.m_base = ( Texture2D ) Resources.Load( "ROUNDED_SELECTOR" );
            } );
        }
    }
    
    public static CPageElement ItemPageElement( CItemPageModel model ) {
        return new CPageElement( "ItemPageElement", model );
    }

    public static CPageElement ItemPageElement( CEnchantPageModel model ) {
        return new CPageElement( "EnchantPageElement", model );
    }

    public static CPageElement ItemPageElement( CMysteriousPageModel model ) {
        return new CPageElement( "MysteriousPageElement", model );
    }

    public static CPageElement ItemPageElement( CPassportPageModel model ) {
        return new CPageElement( "PassportPageModel", model );
    }

    public static CPageElement ItemPageElement( CBundlePageModel model ) {
        return new CPageElement( "BundlePageModel", model );
    }

    public IPageModel Model {
        get {
            return m_model;
        }
    }

    public CWidget Widget {
        get {
            return m_widget;
        }
    }

    public void Apply() {
        m_model.Apply( Widget );
    }
}
