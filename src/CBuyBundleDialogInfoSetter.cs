/*
 * Fills a bundle purchase dialog from an IItemBundle by finding tagged child widgets and setting
 * their text codes, textures and visibility. SetBundle stores the bundle and writes every field.
 * Start hooks the widget's update event, so while the widget is active the whole dialog is
 * rewritten from the stored bundle on each update. Nothing is shown until SetBundle has run once,
 * because the update hook skips a null bundle.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;

public class CBuyBundleDialogInfoSetter : CBaseWidgetComponent<CWidget>
{

    public IItemBundle Bundle { get; private set; }

    public void Start()
    {
        Widget.OnUpdate += () =>
        {
            if (Widget.IsActive && Bundle != null)
            {
                this.SetBundle(Bundle);
            }
        };
    }

    public void SetBundle(IItemBundle bundle)
    {
        Bundle = bundle;

        Widget.ExecuteOnTagged<CLabel>("lblBundleName", w =>
        {
            w.TextCode = "BUNDLE_" + bundle.Name;
        });

        Widget.ExecuteOnTagged<CLabel>("lblBundleDescription", w =>
        {
            w.TextCode = "BUNDLE_" + bundle.Name + "_DESCRIPTION";
        });

        Widget.ExecuteOnTagged<CWidget>("spcBundleLogo", icn =>
        {
            // Resources.Load returns null when no asset exists at that path, so a bundle without a
            // logo keeps whatever texture the widget already had.
            Texture2D txt = (Texture2D)Resources.Load("Bundles/" + bundle.Name + "_LOGO");
            if (txt != null)
            {
                icn.m_backgroud.m_base = txt;
            }
        });

        Widget.ExecuteOnTagged<CWidget>("spcBundleBanner", icn =>
        {
            Texture2D txt = (Texture2D)Resources.Load("Bundles/Banners/" + bundle.Name + "_BANNER");
            if (txt != null)
            {
                icn.m_backgroud.m_base = txt;
            }
        });

        Widget.ExecuteOnTagged<CWidget>("spcUseless", icn =>
        {
            icn.SetActivity(bundle.IsUseless);
        });

        Widget.ExecuteOnTagged<CRelativeFrame>("rfNameAndPrice", rf =>
        {
            // Only bundles that are not useless get width 1. For useless ones the frame keeps its
            // current width while spcUseless is shown.
            if (!bundle.IsUseless)
            {
                rf.relativeArea.width = 1;
            }
            
        });

        Widget.ExecuteOnTagged<CLabel>("lblBundlePrice", lbl =>
        {
            // Bundle was assigned from bundle at the top of the method, so both refer to the same
            // object here.
            lbl.TextCode = "<" + Bundle.Price;
        });

        Widget.ExecuteOnTagged<CWidget>("wBundleOwned", wdg =>
        {
            wdg.SetActivity(Bundle.IsOwned);
        });

        Widget.ExecuteOnTagged<CLabel>("lblBundleBasePrice", lbl =>
        {
            lbl.SetActivity(Bundle.IsDiscounted);
            lbl.TextCode = "<" + Bundle.BasePrice;
        });

        Widget.ExecuteOnTagged<CWidget>("wBundleDiscount", wdg =>
        {
            wdg.SetActivity(Bundle.IsDiscounted);
        });

        Widget.ExecuteOnTagged<CLabel>("lblBundleDiscount", lbl =>
        {
            lbl.SetActivity(Bundle.IsDiscounted);
            lbl.TextCode = "<-" + Bundle.Discount + "%"; 
        });

        StringBuilder sb = new StringBuilder();

        IList<IItemDescription> items = bundle.GetAllItems();
        for (int i = 0; i < items.Count; i++)
        {
            string itemId = items[i].Id;
            // Card descriptions have every "Card" substring removed from their id. Other items
            // keep their id unchanged.
            if (items[i] is CDMCardDescription)
            {
                itemId = itemId.Replace("Card", string.Empty);
            }

            // Items are joined with "<, >" and the last one ends with "<." instead. For ids A and
            // B the label text is "A<, >B<.". With no items the loop never runs.
            if (i + 1 == items.Count)
            {
                sb.Append(itemId + "<.");
            }
            else
            {
                sb.Append(itemId + "<, >");
            }
        }
        Widget.ExecuteOnTagged<CLabel>("lblBundleItems", lbl =>
        {
            lbl.TextCode = sb.ToString();
        });

    }

}
