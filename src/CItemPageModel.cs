/*
 * Base page model for a single shop item. It fills icon, name, description, class and price
 * children of a widget by tag from an IItemDescription, using the profile for ownership and gold.
 * Subclasses extend VirtualApply and may rely on Description, which casts the item to
 * CItemDescription. A super description makes the element use a round icon.
 */
using System;
using UnityEngine;

public abstract class CItemPageModel : CShopPageModel {    
    private IItemDescription m_item;
    
    public CItemPageModel( IItemDescription item, IProfile profile ) : base( profile ) {
        m_item = item;
    }

    /// <summary>
    /// Direct cast, so an item that is not a CItemDescription throws here.
    /// </summary>
    protected CItemDescription Description {
        get {
            return ( CItemDescription ) m_item;
        }
    }

    public IItemDescription Item {
        get {
            return m_item;
        }
    }
    
    public override bool RoundIcon
    {
        get
        {
            return m_item is CSuperDescription;
        }
    }

    public override void VirtualApply( CWidget w ) {
        w.ExecuteOnTagged<CIcon>( "icon", icon => {
            // Both enchantment kinds use the type itself as the icon code. Class-specific
            // enchantments add "_" and the character class. Every other item uses its Id.
            switch ( m_item.Type ) {
                case EEquipmentType.WEAPON_ENCHAN:
                case EEquipmentType.ARMOR_ENCHAN:
                    icon.IconCode = m_item.Type;
                    break;
                case EEquipmentType.CLASS_SPECIFIC_ENCHAN:
                    // Assumes the item is a CEnchantmentDescription. Any other type gives null
                    // here and throws.
                    icon.IconCode = m_item.Type + "_" + ( m_item as CEnchantmentDescription ).CharClass;
                    break;
                default:
                    icon.IconCode = m_item.Id;
                    break;
            }
        } );

        // Computed once, before the tagged callbacks run.
        bool hasItem = Profile.HasItem( Item );

        w.ExecuteOnTagged<CWidget>( "notOwnedIcon", icon => icon.SetActivity( !hasItem ) );
        w.ExecuteOnTagged<CLabel>( "lblName", lbl => lbl.TextCode = m_item.Id );
        w.ExecuteOnTagged<CLabel>( "lblDescription", lbl => lbl.TextCode = m_item.Id + "_DESCRIPTION" );
        w.ExecuteOnTagged<CLabel>( "lblClass", lbl => lbl.TextCode = Description.CharClass );
        w.ExecuteOnTagged<CLabel>( "lblPrice", lbl => { 
            lbl.TextCode = "<" + Description.Cost;
            // One label and shadow color pair marks a price above the player's gold. Otherwise the
            // second pair is used, but only when the label has at least one shadow.
            if ( Profile.Gold < Description.Cost ) {
                lbl.m_label.m_color       = new Color( 1, .39215687f, .39215687f, 1f );
                if ( lbl.m_label.m_shadows.Count > 0 ) {
                    lbl.m_label.m_shadows[ 0 ].m_shadowColor = new Color( .39215687f, .019607844f, .019607844f, 1f );
                }
            } else if ( lbl.m_label.m_shadows.Count > 0 ) {
                lbl.m_label.m_color       = new Color( .98039216f, .78431374f, .3137255f, 1f );
                lbl.m_label.m_shadows[ 0 ].m_shadowColor   = new Color( .05882353f, .15686275f, .15686275f, 1f );
            }
        } );
    }
}
