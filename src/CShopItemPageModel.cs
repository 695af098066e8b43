/*
 * Shop page model for an item slot. It runs the base item filling and then overrides parts of it.
 * It shows owned and DLC markers, hides the shadow for super items, masks weapons whose subclass
 * the profile lacks, and picks a slot background from ownership and affordability.
 */
using UnityEngine;

public class CShopItemPageModel : CItemPageModel {
    public CShopItemPageModel(IItemDescription item, IProfile profile) : base(item, profile) {}

    string m_lastTextureSetted = null;
    string m_lastTextSetted = null;

    public override void VirtualApply( CWidget w ) {
        // Runs first so the mystery-weapon icon and name below replace the values the base class
        // wrote.
        base.VirtualApply( w );

        w.ExecuteOnTagged<CWidget>( "ownedIcon", icon => icon.SetActivity( Profile.HasItem( Item )) );
        // The DLC marker shows for any item whose bundle differs from the repository's NO_BUNDLE.
        w.ExecuteOnTagged<CWidget>( "dlcIcon", icon => icon.SetActivity( !Item.Bundle.Equals( CIGSOffersRepository.GetInstance().ItemBundleRepository.NO_BUNDLE )));

        string itemCode = string.Empty;
        Color textColor = Color.white;

        // Owned takes priority, then "cannot buy", then the normal slot box.
        if ( Profile.HasItem( Item )) {
            itemCode = "OWNED_ITEM_SLOT_BOX";
        } else if ( !CItemController.GetInstance().CanBuy( Profile, Description )) {
            itemCode = "EXPENSIVE_ITEM_SLOT_BOX";
        } else {
            itemCode = "ITEM_SLOT_BOX";
        }   

        if ( Item is CSuperDescription ) {
            w.ExecuteOnTagged<CWidget>( "areaShadow", shd => shd.Deactivate() );
        }

        if ( Item is CWeaponDescription ) {
            CWeaponDescription weapon = Item as CWeaponDescription;
            if ( !Profile.HasSubClass( weapon.Weapontype )) {
                w.ExecuteOnTagged<CIcon>( "icon", icn => icn.IconCode = "MysteriousWeapon" );
                w.ExecuteOnTagged<CLabel>( "lblName", lbl => lbl.TextCode = "MysteriousWeapon" );
            }
        }

        Texture2D tex = null;
        // Loads a texture only when the chosen code differs from the last one loaded. Repeated
        // applies with an unchanged state therefore skip the background and name color writes.
        if ( itemCode != string.Empty && m_lastTextureSetted != itemCode ) {
            tex = (Texture2D) Resources.Load( itemCode );
            m_lastTextureSetted = itemCode;
        }
        if ( tex != null ) {
            w.ExecuteOnTagged<CWidget>( "bkg", obj => obj.m_backgroud.m_base = tex );
            w.ExecuteOnTagged<CLabel>( "lblName", label => label.m_label.m_color = textColor );
        }
    }
}
