/*
 * Fills a passport purchase dialog from an IIGSOffer in the same way the bundle dialog works.
 * SetPassport stores the offer and sets the name and description text codes, the logo and banner
 * textures and the owned marker on tagged child widgets. Start reapplies the stored offer on each
 * update of the active widget once an offer has been set.
 */
using UnityEngine;

public class CBuyPassportDialogInfoSetter : CBaseWidgetComponent<CWidget>
{

    public IIGSOffer Bundle { get; private set; }

    public void Start()
    {
        Widget.OnUpdate += () =>
        {
            if (Widget.IsActive && Bundle != null)
            {
                this.SetPassport(Bundle);
            }
        };
    }

    public void SetPassport(IIGSOffer bundle)
    {
        Bundle = bundle;
        
        Widget.ExecuteOnTagged<CLabel>("lblBundleName", w =>
        {
            w.TextCode = "BUNDLE_" + bundle.Name;
        });

        Widget.ExecuteOnTagged<CLabel>("lblName", w =>
        {
            // The name appears twice: with the BUNDLE_ prefix in lblBundleName and unchanged here.
            w.TextCode = bundle.Name;
        });

        Widget.ExecuteOnTagged<CLabel>("lblDescription", w =>
        {
            w.TextCode = bundle.Name + "_DESCRIPTION";
        });

        Widget.ExecuteOnTagged<CWidget>("spcBundleLogo", icn =>
        {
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

        Widget.ExecuteOnTagged<CWidget>("wBundleOwned", wdg =>
        {
            wdg.SetActivity(Bundle.IsOwned);
        });
    }

}
