/*
 * Fills a passport page widget from an IIGSOffer with the logo, name, description and owned
 * marker. It uses the same tags and resource naming as the bundle page.
 */
using UnityEngine;

public class CPassportPageModel : CShopPageModel {
    public CPassportPageModel( IIGSOffer bundle, IProfile profile ) : base( profile ) {
        Bundle = bundle;
    }

    public IIGSOffer Bundle {
        get;
        private set;
    }

    public override void VirtualApply( CWidget w ) {
        w.ExecuteOnTagged<CWidget>( "spcBundleLogo", icn => {
            // A missing logo resource leaves the current background in place.
            Texture2D _logo = (Texture2D) Resources.Load( "Bundles/" + Bundle.Name + "_LOGO" );
            if ( _logo != null ) {
                icn.m_backgroud.m_base = _logo;
            }
        } );
        w.ExecuteOnTagged<CLabel>( "lblBundleName", lbl => lbl.TextCode = "BUNDLE_" + Bundle.Name );
        w.ExecuteOnTagged<CLabel>( "lblBundleDescription", lbl => lbl.TextCode = "BUNDLE_" + Bundle.Name + "_DESCRIPTION" );
        w.ExecuteOnTagged<CWidget>( "wBundleOwned", wdg => wdg.SetActivity( Bundle.IsOwned ) );       
    }
}
