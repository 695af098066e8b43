/*
 * Styles an enchant entry on each VirtualApply by toggling its owned icon and picking one of three
 * slot backgrounds from the profile's ownership and ability to buy. The chosen texture name is
 * cached, so the texture is loaded and applied only when that state changes.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

public class CEnchantPageModel : CItemPageModel
{
    private string m_lastTextureSetted;

    public CEnchantPageModel(IItemDescription item, IProfile profile) : base( item, profile) { }

    public override void VirtualApply(CWidget w)
    {
        base.VirtualApply(w);

        w.ExecuteOnTagged<CWidget>("ownedIcon", delegate(CWidget icon)
            {
                icon.SetActivity(Profile.HasItem(Item));
            });

        string textureName = string.Empty;
        
        // Ownership wins over price: an owned item shows OWNED_SLOT_BOX whether or not the profile
        // could afford it.
        bool hasItem = Profile.HasItem(Item);
        if (hasItem)
        {
            textureName = "OWNED_SLOT_BOX";
        }

        else if (!CItemController.GetInstance().CanBuy(Profile, Description))
        {
            textureName = "EXPENSIVE_SLOT_BOX";
        }

        else
        {
            textureName = "SLOT_BOX";
        }

        Texture2D texture = null;
        // When the name matches the last one applied, texture stays null and the background
        // assignment below is skipped.
        if (textureName != null && m_lastTextureSetted != textureName)
            {
                texture = (Texture2D)Resources.Load(textureName);
                m_lastTextureSetted = textureName;
            }

            if (texture != null)
            {
                w.ExecuteOnTagged<CWidget>("bkg", delegate(CWidget obj)
                    {
                        obj.m_backgroud.m_base = texture;
                    });
            }
    }
}
