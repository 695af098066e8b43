/*
 * Styles a legendary mystery item entry by giving its name label a text code built from the item
 * type and applying a fixed legendary slot background. Both are cached in fields, so the label is
 * rewritten only when the type changes and the texture is loaded once per instance.
 */
using UnityEngine;
using System;
using Object=UnityEngine.Object;

public class CMysteriousPageModel : CItemPageModel
{
    private string m_lastTextureSetted;
    private string m_lastTextSetted;
    public CMysteriousPageModel(IItemDescription item, IProfile profile) : base(item, profile) { }

    public override void VirtualApply(CWidget w)
    {
        base.VirtualApply(w);

        // For example, an item whose Type prints as Ring gets the code Legendary_Ring.
        string itemName = "Legendary_" + Item.Type;
        if (itemName != m_lastTextSetted)
        {
            m_lastTextSetted = itemName;
            w.ExecuteOnTagged<CLabel>("lblMystName", delegate(CLabel obj)
            {
                obj.TextCode = itemName;
            });
        }

        Color textColor = Color.white;

        string textureName = "LEGENDARY_ITEM_SLOT_BOX";

        Texture2D texture = null;
        // The texture name is constant, so only the first VirtualApply on this instance loads and
        // applies it; the white name colour is set in the same step and is not repeated.
        if (m_lastTextureSetted != textureName)
        {
            texture= (Texture2D)Resources.Load(textureName);
            m_lastTextureSetted = textureName;
        }

        if (texture != null)
        {
            w.ExecuteOnTagged<CWidget>("bkg", delegate(CWidget obj)
                {
                    obj.m_backgroud.m_base = texture;
                });
            
            w.ExecuteOnTagged<CLabel>("lblName", delegate(CLabel label)
            {
                label.m_label.m_color = textColor;
            });
        }
    }
}
