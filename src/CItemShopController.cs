/*
 * Builds and drives the in-game item shop overlay: it loads the overlay prefab, fills its tab
 * pages with page models and opens a buy dialog when a page element is clicked. The tabs cover
 * equipment per class, enchantments, purchasable bundles and passports. Only one shop exists at a
 * time, held in a static field that Open sets and Close clears. The protected handlers read the
 * open dialog's info-setter component to learn what is being bought, call Buy, and close the
 * dialog on success. Bundle purchases go through the offer itself and show a Steam overlay stub
 * until a micro-transaction authorization response arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CItemShopController
{
    /// <summary>
    /// Prefab names passed to Resources.Load.
    /// </summary>
    private static string s_steamOverlayStub = "SteamDumb";
    private static string s_itemShopOverlay = "ItemShopOverlay";
    private static string s_buyItemDialog = "BuyItemDialog";
    private static string s_buyEnchantDialog = "BuyEnchantDialog";

    /// <summary>
    /// Singleton slot set by Open and cleared by Close; IsOpened reports whether it is filled.
    /// </summary>
    private static CItemShopController s_instance;
    private CWidget m_widget;
    private IProfile m_profile;
    private CShopTabs m_shopPages;
    /// <summary>
    /// The buy dialog currently on screen; click handling refuses to open another while this still
    /// refers to a live object.
    /// </summary>
    private GameObject m_currentDialog;
    private CWidget m_steamOverlayStub;

    /// <summary>
    /// Starts with an empty handler so it can be invoked without a null check.
    /// </summary>
    public event System.Action OnItemEquipped = () => { };


    private CItemShopController(CWidget parent, IProfile p)
    {
        // Offer data is refreshed first because the bundle and passport pages below are read from
        // the same repository.
        CIGSOffersRepository.GetInstance().RefreshPigsData();

        GameObject o = (GameObject) Resources.Load(s_itemShopOverlay);
        GameObject instatiatedObject = (GameObject) MonoBehaviour.Instantiate(o);
        m_widget = instatiatedObject.GetComponentInChildren<CWidget>();
        CWidgetDrawer.PromoteWidgetToTopLayer(m_widget);
        // Hooks this controller to the overlay widget so the widget's button and page-click events
        // can reach the handler methods below.
        m_widget.AddEventListener(this);

        // With no parent, the overlay stays a standalone top-layer object.
        if (parent != null)
        {
            parent.AddChild(m_widget);
        }

        m_widget.FadeIn(0.1f);
        IInterfaceCursor cursor = CInterfaceCursorProvider.CreateCursor(m_widget, p);
        m_profile = p;

        // Gives every CProfileTicketInstantiator under the overlay the shopping profile.
        m_widget.ExecuteOn<CProfileTicketInstantiator>(ticket => ticket.SetProfile(p));

        CTabOrganizer shopTabs = m_widget.FindTagged<CTabOrganizer>("shop_tabs");
        m_shopPages = new CShopTabs(shopTabs);
        // Fills the equipment and enchant tabs for all classes, so m_shopPages must already be
        // set.
        ChangeClass(ECharacterClass.ALL);

        List<IItemBundle> allBundles = CIGSOffersRepository.GetInstance().ItemBundleRepository.GetAllBundles();
        IList<CPageElement> bundleElements = m_shopPages.GetPage("Bundles").GetModels();
        // Pages are cleared before filling, so whatever entries the prefab held are replaced.
        bundleElements.Clear();
        for (int i = 0; i < allBundles.Count; i++)
        {
            // Only purchasable bundles get a page entry.
            if (allBundles[i].IsPurchasable)
            {
                bundleElements.Add(CPageElement.ItemPageElement(new CBundlePageModel(allBundles[i], m_profile)));
            }
        }

        // When Steam reports a micro-transaction authorization, the stub overlay shown during a
        // bundle purchase is removed.
        CSteam.SteamInterface.User.MicroTxnAuthorization += response => DestroySteamOverlayStub();
        
        IList<string> allowedBundles = new List<string>
        {
            "ARCANE_KINGDOM",
            "CANNIBAL_KINGDOM",
            "INFINITE_DUNGEON"
        };

        IList<CPageElement> passportPages = m_shopPages.GetPage("Passports").GetModels();
        passportPages.Clear();

        IList<IPassportBundle> allPassports = CIGSOffersRepository.GetInstance().PassportRepository.GetAllPassportBundles();
        // Every passport gets an entry whether owned or not; the dialog disables buying for owned
        // ones.
        foreach (IPassportBundle passport in allPassports)
        {
            passportPages.Add(CPageElement.ItemPageElement(new CPassportPageModel(passport, m_profile)));
        }
    }


    public void GoToBundle()
    {
        m_shopPages.Select(m_shopPages.GetPage("Bundles"));
    }

    public void GoToPassports(CPlayThru playTrhu)
    {
        m_shopPages.Select(m_shopPages.GetPage("Passports"));
    }

    /// <summary>
    /// Prefers the profile behind the cursor's last action. Without a cursor it falls back to the
    /// first seat that is this machine's and locally allocated, and returns null when no seat
    /// matches.
    /// </summary>
    private IProfile GetProfile(IInterfaceCursor cursor)
    {
        if (cursor != null)
        {
            return cursor.LastActionProfile;
        }

        CGameSeat[] seats = CGameController.GetInstance().GetAllGameSeats();
        foreach (var seat in seats)
        {
            if (seat.IsMine() && seat.State == ESeatState.LOCAL_ALLOCATED)
            {
                return seat.Profile;
            }
        }
        return null;
    }

    private void OpenBuyPassportDialog(IProfile profile, IIGSOffer bundle)
    {
        Debug.Log("OpenBuyPassportDialog of " + bundle.Name);
        GameObject o = (GameObject) Resources.Load("BuyPassportDialog");
        m_currentDialog = (GameObject) MonoBehaviour.Instantiate(o);
        
        var cWidget = m_currentDialog.GetComponentInChildren<CWidget>();
        // An owned passport still opens for viewing, but its buy button is disabled.
        if (bundle.IsOwned)
        {
            cWidget.ExecuteOnTagged<CWidget>("btnBuy", obj => obj.Deactivate());
        }

        CBuyPassportDialogInfoSetter setter = m_currentDialog.GetComponentInChildren<CBuyPassportDialogInfoSetter>();
        setter.SetPassport(bundle);

        // Hooks the dialog's events to this controller, raises it above the shop and gives it a
        // cursor for the given profile.
        cWidget.AddEventListener(this);
        CWidgetDrawer.PromoteWidgetToTopLayer(cWidget);
        CInterfaceCursorProvider.CreateCursor(cWidget, profile);
    }

    private void OpenBuyBundleDialog(IProfile profile, IItemBundle bundle)
    {
        Debug.Log("OpenBuyBundleDialog of " + bundle.Name);
        GameObject o = (GameObject) Resources.Load("BuyBundleDialog");

        m_currentDialog = (GameObject) MonoBehaviour.Instantiate(o);

        CWidget cWidget = m_currentDialog.GetComponentInChildren<CWidget>();
        if (bundle.IsOwned)
        {
            cWidget.ExecuteOnTagged<CWidget>("btnBuy", obj => obj.Deactivate());
        }

        CBuyBundleDialogInfoSetter setter = m_currentDialog.GetComponentInChildren<CBuyBundleDialogInfoSetter>();
        setter.SetBundle(bundle);

        cWidget.AddEventListener(this);
        CWidgetDrawer.PromoteWidgetToTopLayer(cWidget);
        CInterfaceCursorProvider.CreateCursor(cWidget, profile);
    }

    private void OpenBuyItemDialog(IProfile profile, CItemDescription item)
    {
        // Any previous dialog is destroyed before the new one replaces m_currentDialog.
        CloseDialog();
        String dialogName = s_buyItemDialog;
        // Enchantments and supers use a different dialog prefab.
        if (item is CEnchantmentDescription || item is CSuperDescription)
        {
            dialogName = s_buyEnchantDialog;
        }

        GameObject o = (GameObject) Resources.Load(dialogName);
        m_currentDialog = (GameObject) MonoBehaviour.Instantiate(o);


        CBuyItemDialogInfoSetter itemSeter = m_currentDialog.GetComponentInChildren<CBuyItemDialogInfoSetter>();
        itemSeter.SetItem(item, profile);

        CWidget cWidget = m_currentDialog.GetComponentInChildren<CWidget>();
        cWidget.ExecuteOn<CModelViewer>(obj => obj.SetItem(item));
        // Ownership and affordability are checked against the shop's own profile, while the setter
        // and cursor use the profile passed in. Owned items show the bought-price label and hide
        // the current balance.
        if (m_profile.HasItem(item))
        {
            cWidget.ExecuteOnTagged<CLabel>("lblBuyItFor", lbl => lbl.TextCode = "ITEM_BOUGHT_PRICE");
            cWidget.ExecuteOnTagged<CWidget>("hoCurrentBalance", obj => obj.Deactivate());
        }

        // Buy checks CanBuy again before purchasing, so disabling the buttons here is only the
        // visible side of that rule.
        if (!CItemController.GetInstance().CanBuy(m_profile, item))
        {
            cWidget.ExecuteOnTagged<CWidget>("btnBuy", obj => obj.Deactivate());
            cWidget.ExecuteOnTagged<CWidget>("btnBuyAndEquip", obj => obj.Deactivate());
        }

        cWidget.AddEventListener(this);
        CWidgetDrawer.PromoteWidgetToTopLayer(cWidget);
        CInterfaceCursorProvider.CreateCursor(cWidget, profile);
    }


    private void CloseDialog()
    {
        // Destroy takes effect at the end of the frame; after that, Unity's overloaded null
        // comparison makes m_currentDialog read as null, which lets a new dialog open.
        if (m_currentDialog != null)
        {
            GameObject.Destroy(m_currentDialog);
        }
    }

    protected void CButtonEvent_btnDialogBack()
    {
        CloseDialog();
    }

    protected void CEventNewIndex_shop_charlist( CEventNewIndex ev       )
    {
        // The list index is cast straight to the enum, so the list order must match the
        // ECharacterClass values.
        ECharacterClass charClass = (ECharacterClass) ev.GetIndex();
        ChangeClass( charClass );
    }

    protected void        ChangeClass(ECharacterClass charClass)
    {
        // SortedDictionary orders the tabs by enum value, and the SUPER page is named "Super"
        // rather than the enum text.
        SortedDictionary<EEquipmentType, string> tabPagesType = new SortedDictionary<EEquipmentType, string> {
            {EEquipmentType.WEAPON, EEquipmentType.WEAPON.ToString()},
            {EEquipmentType.ARMOR, EEquipmentType.ARMOR.ToString()},
            {EEquipmentType.HELMET, EEquipmentType.HELMET.ToString()},
            {EEquipmentType.SUPER, "Super"},
        };
        // All four pages are cleared before any is refilled.
        foreach( var kv in tabPagesType)
        {
            CShopPageAdapter tabPage = m_shopPages.GetPage( kv.Value );
            tabPage.GetModels().Clear();
        }

        foreach( var kv in tabPagesType)
        {
            List<IItemDescription> items = CItemController.GetInstance().GetItems( kv.Key );
            AddNewItens( charClass, kv.Value, items );
        }

        CShopPageAdapter enchantTabPage = m_shopPages.GetPage( "Echant" );
        enchantTabPage.GetModels().Clear();
        // The enchant tab merges class-specific, weapon and armor enchantments into one list,
        // which AddNewItens then sorts by cost as a whole.
        List<IItemDescription> enchants = CItemController.GetInstance().GetItems( EEquipmentType.CLASS_SPECIFIC_ENCHAN );
        enchants.AddRange( CItemController.GetInstance().GetItems( EEquipmentType.WEAPON_ENCHAN ) );
        enchants.AddRange( CItemController.GetInstance().GetItems( EEquipmentType.ARMOR_ENCHAN ) );
        AddNewItens( charClass, "Echant", enchants );

    }


    public void         AddNewItens( ECharacterClass charClass, string tabId, List<IItemDescription> list )
    {
        IList<CPageElement> pageArmor = m_shopPages.GetPage( tabId ).GetModels();

        // Starting items are never listed, and the rest appear cheapest first; costs 300, 100 and
        // 200 list as 100, 200, 300. Every element must be a CItemDescription, since the foreach
        // casts each one.
        foreach( CItemDescription item in list.Where( i => !i.Initial ).OrderBy( i => i.GoldCost ) )
        {
            IClassSpecificItemDescription item2 = item;
            // Skips the per-type null-enchant entry.
            if( item == CItemController.GetInstance().NullEnchant( item.Type ) )
            {
                continue;
            }

            // Items that come in a bundle are listed only once the profile owns them, which is why
            // a bundle purchase rebuilds the tabs.
            if( item.HasBundle() && !m_profile.HasItem( item ) )
            {
                continue;
            }

            if( item2 != null )
            {
                // Shown when the item's class matches, when the item is for all classes, or when
                // the shop is filtering for all classes.
                if( item2.CharClass == charClass || item2.CharClass == ECharacterClass.ALL || charClass == ECharacterClass.ALL )
                {
                    CreateItemEntry( pageArmor, item );
                }
            }
            else
            {
                CreateItemEntry( pageArmor, item );
            }
        }
    }

    protected void        CreateItemEntry( IList<CPageElement> elements, CItemDescription item )
    {
        if( item is CEnchantmentDescription )
        {
            elements.Add(CPageElement.ItemPageElement(new CEnchantPageModel(item, m_profile)));
        }
        else
        {
            elements.Add( CPageElement.ItemPageElement( new CShopItemPageModel( item, m_profile ) ) );
        }
    }

    protected void        CButtonEvent_shop_close( CButtonEvent e             )
    {
        Close();
        e.Skip();
    }

    protected void        CButtonEvent_btnBuyAndEquip( CButtonEvent e )
    {
        e.Skip();

        // Nothing can be bought without an open dialog.
        if (m_currentDialog == null)
        {
            Debug.LogWarning("m_currentDialog is null");
            return;
        }

        // Reads the item from the open item dialog's info setter.
        CBuyItemDialogInfoSetter info = m_currentDialog.GetComponentInChildren<CBuyItemDialogInfoSetter>();
        CItemDescription item = info.Item;
        
        if( Buy( m_profile, item ) )
        {
            // Equipping, saving and notifying happen only after a successful purchase, so the
            // saved profile holds both the purchase and the new loadout.
            m_profile.EquipOnCurrentLoadout( item );
            CProfileController.GetInstance().WriteToDisk( m_profile );
            OnItemEquipped();
            CloseDialog();
        }
    }

    private Boolean Buy( IProfile profile, CItemDescription item )
    {
        // BuyItem is reached only after CanBuy passes; false tells the caller to keep the dialog
        // open.
        if( !CItemController.GetInstance().CanBuy( m_profile, item ) )
        {
            return false;
        }

        CItemController.GetInstance().BuyItem( m_profile, item );
        return true;
    }
    
    private Boolean Buy( IProfile profile, IIGSOffer bundle )
    {
        // The outcome comes entirely from the offer's own Buy.
        return bundle.Buy();
    }

    protected void        CButtonEvent_btnBuy( CButtonEvent e )
    {
        e.Skip();

        if (m_currentDialog == null)
        {
            Debug.LogWarning("m_currentDialog is null");
            return;
        }

        // Works out which dialog is open by probing for its info setter: item first, then bundle,
        // then passport.
        CBuyItemDialogInfoSetter info = m_currentDialog.GetComponentInChildren<CBuyItemDialogInfoSetter>();
        if( info != null )
        {
            if( Buy( m_profile, info.Item ) )
            {
                CloseDialog();
            }
        }
        else
        {
            CBuyBundleDialogInfoSetter info2 = m_currentDialog.GetComponentInChildren<CBuyBundleDialogInfoSetter>();
            if( info2 != null )
            {
                if( Buy( m_profile, (IIGSOffer) info2.Bundle ) )
                {
                  // After a bundle buy, the stub overlay stays up until Steam's authorization
                  // callback removes it. The tabs are rebuilt so that items from the newly owned
                  // bundle pass the bundle check in AddNewItens.
                  CreateSteamOverlayStub();
                  CloseDialog();
                  ChangeClass(ECharacterClass.ALL);
                }
            }
            else
            {
                CBuyPassportDialogInfoSetter passports = m_currentDialog.GetComponentInChildren<CBuyPassportDialogInfoSetter>();
                if( passports != null && Buy( m_profile, passports.Bundle ) )
                {
                    CloseDialog();
                }
            }
        }


    }

    private void CreateSteamOverlayStub()
    {
        UnityEngine.Object o = Resources.Load(s_steamOverlayStub);
        GameObject instatiatedObject = (GameObject) MonoBehaviour.Instantiate(o);
        
        m_steamOverlayStub = instatiatedObject.GetComponentInChildren<CWidget>();

        CWidgetDrawer.PromoteWidgetToTopLayer(m_steamOverlayStub);
    }

    private void DestroySteamOverlayStub()
    {
        // Destroys the stub's whole GameObject, not just the widget component.
        if(m_steamOverlayStub != null)
        {
            GameObject.Destroy(m_steamOverlayStub.gameObject);
        }
    }

    protected void CPageElementClickedEvent(CPageElementClickedEvent e)
    {
        // Elements whose model is not a shop model, and any click while a dialog is open, return
        // early without marking the event handled.
        CShopPageModel model = e.m_element.Model as CShopPageModel;
        Debug.Log("Recived CPageElementClickedEvent from " + e.GetSender().name + " " + (model == null ? "NULL" : model.ToString()));

        if (model == null)
        {
            return;
        }
        else if (m_currentDialog != null)
        {
            return;
        }
        else if (model is CItemPageModel)
        {
            CItemPageModel it = (CItemPageModel) model;
            // Weapons require the matching subclass on the profile; otherwise a message dialog
            // explains why the item cannot be viewed.
            if (!(it.Item is CWeaponDescription) || m_profile.HasSubClass(((CWeaponDescription) it.Item).Weapontype))
            {
                OpenBuyItemDialog(m_profile, (CItemDescription) it.Item);
            }
            else
            {
                CDialogsService.GetInstance().ShowMessageDialog(m_profile, "NotHaveSubClassToSeeItem");
            }
        }
        else if (model is CBundlePageModel)
        {
            Debug.Log("Received CBundlePageModel model");
            CBundlePageModel it = (CBundlePageModel) model;
            OpenBuyBundleDialog(m_profile, it.Bundle);
        }
        else if (model is CPassportPageModel)
        {
            Debug.Log("Received CPassportPageModel model");
            CPassportPageModel passportPage = (CPassportPageModel) model;
            OpenBuyPassportDialog(m_profile, passportPage.Bundle);
        }
        else
        {
            return;
        }
        
        // Reached only after a dialog or message was shown; the other branches return before
        // marking the event handled.
        e.Skip();
    }

    private void CloseIt()
    {
        // Detaches the overlay from its parent first, then destroys its GameObject.
        if (m_widget.Parent != null)
        {
            m_widget.Parent.RemoveChild(m_widget);
        }

        GameObject.Destroy(m_widget.gameObject);
    }


    public static CItemShopController Open(CWidget widget, IProfile profile)
    {
        // A second Open while the shop is up returns the existing instance and ignores the new
        // parent and profile.
        if (s_instance == null)
        {
            s_instance = new CItemShopController(widget, profile);
        }
        return s_instance;
    }

    public static bool IsOpened()
    {
        return (s_instance != null);
    }

    public static void Close()
    {
        if (s_instance != null)
        {
            s_instance.CloseIt();
            // Clearing the slot lets the next Open build a fresh shop.
            s_instance = null;
        }
    }
}
