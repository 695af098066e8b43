/*
 * Fills a bundle shop page widget from an IItemBundle by writing to children found by tag. The
 * logo loads from Resources, text codes are built from the bundle name, and price, owned and
 * discount parts follow the bundle's flags. For a bundle named "X", the name label gets
 * "BUNDLE_X".
 */
using UnityEngine;

public class CBundlePageModel : CShopPageModel {
    public CBundlePageModel( IItemBundle bundle, IProfile profile ) : base( profile ) {
        Bundle = bundle;
    }

    public IItemBundle Bundle {
        get;
        private set;
    }

    public override void VirtualApply( CWidget w ) {
        w.ExecuteOnTagged<CWidget>( "spcBundleLogo", icn => {
            // Loads "Bundles/<Name>_LOGO". If that resource is missing, the widget keeps its
            // current background.
            Texture2D _logo = (Texture2D) Resources.Load( "Bundles/" + Bundle.Name + "_LOGO" );
            if ( _logo != null ) {
                icn.m_backgroud.m_base = _logo;
            }
        } );
        w.ExecuteOnTagged<CLabel>( "lblBundleName", lbl => lbl.TextCode = "BUNDLE_" + Bundle.Name );
        w.ExecuteOnTagged<CLabel>( "lblBundleDescription", lbl => lbl.TextCode = "BUNDLE_" + Bundle.Name + "_DESCRIPTION" );
        w.ExecuteOnTagged<CLabel>( "lblBundlePrice", lbl => lbl.TextCode = "<" + Bundle.Price );
        w.ExecuteOnTagged<CWidget>( "wBundleOwned", wdg => wdg.SetActivity( Bundle.IsOwned ) );

        // The base price label is shown only when the bundle is discounted. Its text is set either
        // way.
        w.ExecuteOnTagged<CLabel>( "lblBundleBasePrice", lbl => {
            lbl.SetActivity( Bundle.IsDiscounted );
            lbl.TextCode = "<" + Bundle.BasePrice;
        });
        
        w.ExecuteOnTagged<CWidget>( "wBundleDiscount", wdg => wdg.SetActivity( Bundle.IsDiscounted ) );
        w.ExecuteOnTagged<CLabel>( "lblBundleDiscount", lbl => {
            lbl.SetActivity( Bundle.IsDiscounted );
            // With a Discount of 20 this yields "<-20%".
            lbl.TextCode = "<-" + Bundle.Discount + "%";
        });
    }

}
