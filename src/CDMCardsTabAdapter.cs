/*
 * Builds a tabbed card-browser window from a prefab and keeps one tab page per category key, each
 * backed by an observable list of image-box models. Callers fetch a list with GetModel, which
 * creates the page on first request, and then fill that list. Every change event on the list
 * funnels into UpdateModel, which hands the list back to its page. Hovering an item opens a help
 * tooltip through a shared CTooltipController, and the close button or Close removes both the
 * tooltip and the window widget.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class CDMCardsTabAdapter
{
    private CTabOrganizer m_tabOrganizer;
    private GameObject m_instance;
    /// <summary>
    /// Keyed by the string passed to GetModel, with one entry per tab, so a second request for the
    /// same key reuses the existing page and list.
    /// </summary>
    private SortedDictionary<string, CTabInfo> m_modelMap = new SortedDictionary<string, CTabInfo>();
    private CTooltipController m_toolTip = new CTooltipController();

    /// <summary>
    /// Loads the prefab at prefabPath, instantiates it and finds its tab organizer and root widget;
    /// when parent is null the widget stays unparented but is still faded in.
    /// </summary>
    public CDMCardsTabAdapter(CWidget parent, string prefabPath)
    {
        GameObject prefab=(GameObject)Resources.Load(prefabPath);
        m_instance = (GameObject)MonoBehaviour.Instantiate(prefab);
        m_tabOrganizer = m_instance.GetComponentInChildren<CTabOrganizer>();
        CWidget widget=m_instance.GetComponentInChildren<CWidget>();
        if (parent != null)
        {
            Debug.Log("Parentei: " + parent.name);
            parent.AddChild(widget);
        }
        widget.FadeIn(0.1f);
        // Registers this adapter as an event listener on the widget; the protected handler methods
        // below are not called from inside this class.
        widget.AddEventListener(this);
    }

    protected void CImageModelBoxItemMouseInEvent(CImageModelBoxItemMouseInEvent ev)
    {
        // The hovered model's last drawn rectangle gives the anchor, so the tooltip appears at the
        // centre of the item as it was last painted.
        Vector2 itemCenter = ev.m_ImageBoxModel.GetLastDrawnArea().center;
        string text = string.Empty;

        // The help key is the item's identifier followed by "_HELP"; for a model of none of the
        // four checked types the text stays empty and the tooltip still opens.
        if (ev.m_ImageBoxModel is CDMTraitsModel)
        {
            text = ((CDMTraitsModel)ev.m_ImageBoxModel).Trait.ToString() + "_HELP";
        }

        else if (ev.m_ImageBoxModel is CDMCommanderModel)
        {
            text = ((CDMCommanderModel)ev.m_ImageBoxModel).Commander.ToString() + "_HELP";
        }

        else if (ev.m_ImageBoxModel is CDMCardModel)
        {
            text = ((CDMCardModel)ev.m_ImageBoxModel).Card.m_spellName + "_HELP";
        }

        else if (ev.m_ImageBoxModel is CDMPossessionAbilityModel)
        {
            text = ((CDMPossessionAbilityModel)ev.m_ImageBoxModel).PossessionAbility.ToString() + "_HELP";
        }

        m_toolTip.OpenTooltip(text, itemCenter);
    }

    protected void CImageModelBoxItemMouseOutEvent(CImageModelBoxItemMouseOutEvent ev)
    {
        m_toolTip.Close();
    }

    public void Close()
    {
        if (m_instance != null)
        {
            m_toolTip.Close();
            CWidget widget = m_instance.GetComponentInChildren<CWidget>();
            CWidget.DestroyWidget(widget, true);
        }
    }

    protected void CButtonEvent_closeBtn(CButtonEvent ev)
    {
        m_toolTip.Close();
        Close();
        ev.Skip();
    }

    public IList<IImageBoxModel> GetModel(string type)
    {
        CTabInfo tabInfo;
        // The first request for a key builds the page with 12x12 spacing, 115x170 items and a
        // 10x10 margin, and wires the list events before storing the entry, so items added
        // afterwards refresh the page.
        if(!m_modelMap.TryGetValue(type, out tabInfo))
        {
            CObservableList<IImageBoxModel> list = new CObservableList<IImageBoxModel>();
            // The key itself becomes the visible tab name.
            CImageModelBoxOrganizer page = AddModel(list, type.ToString(), new Vector2(12, 12), new Vector2(115, 170), new Vector2(10, 10));
            tabInfo = new CTabInfo(list, page);
            // All four list events end in UpdateModel; ItemAddedEventHandler only forwards the
            // sender, so it serves three of them.
            list.ListChanged += new CObservableList<IImageBoxModel>.ListChangedEventHandler(ItemAddedEventHandler); 
            list.ListCleared += new CObservableList<IImageBoxModel>.ListClearedEventHandler(ListClearedEventHandler);
            list.ItemAdded += new CObservableList<IImageBoxModel>.ItemAddedEventHandler(ItemAddedEventHandler);
            list.ItemRemoved += new CObservableList<IImageBoxModel>.ItemRemovedEventHandler(ItemAddedEventHandler);
            m_modelMap.Add(type, tabInfo);
        }

        return tabInfo.m_list;
    }

    private void ItemAddedEventHandler(object source, CObservableList<IImageBoxModel>.ListChangedEventArgs e)
    {
        UpdateModel(source);
    }

    private void ListClearedEventHandler(object source, EventArgs e)
    {
        // Clearing the list removes the item under the cursor, so the open tooltip is closed
        // before the page refreshes.
        m_toolTip.Close();
        UpdateModel(source);
    }

    /// <summary>
    /// Finds the tab whose list is the event sender by reference and reassigns that same list to
    /// its page; the reference does not change, so the refresh relies on what the Model setter
    /// does.
    /// </summary>
    private void UpdateModel(object source)
    {
        foreach (KeyValuePair<string, CTabInfo> pair in m_modelMap)
        {
            if (pair.Value.m_list == source)
            {
                pair.Value.m_page.Model = pair.Value.m_list;
            }
        }
    }

    private class CTabInfo
    {
        public IList<IImageBoxModel> m_list;
        public CImageModelBoxOrganizer m_page;

        public CTabInfo(IList<IImageBoxModel> list, CImageModelBoxOrganizer page)
        {
            m_list = list;
            m_page = page;
        }
    }

    private CImageModelBoxOrganizer AddModel(IList<IImageBoxModel> model, string tabName, Vector2 spacing, Vector2 modelSize, Vector2 margin)
    {
        // Instantiate card page
        GameObject cardPage = (GameObject)Resources.Load("CardTabPage", typeof(GameObject));
        cardPage = (GameObject)MonoBehaviour.Instantiate(cardPage);

        CWidget page = cardPage.GetComponent<CWidget>();
        CImageModelBoxOrganizer imageBox = page.FindTagged<CImageModelBoxOrganizer>("imageBox");

        // Trait and PossessAbility tabs play the equip sound on confirmation; every other tab uses
        // the card sound.
        if (tabName == "Trait" || tabName == "PossessAbility")
        {
            imageBox.m_confirmationSound = EInterfaceSound.EQUIP_PERK;
        }
        else
        {
            imageBox.m_confirmationSound = EInterfaceSound.CARD_SOUND;
        }

        imageBox.Model = model;
        imageBox.m_defaultSpacing = spacing;
        imageBox.ModelItemSize = modelSize;
        imageBox.m_margin = margin;
        imageBox.m_scaleFunction = EScaleFunction.Min;

        m_tabOrganizer.AddChild(page, true);
        m_tabOrganizer.SetTabName(page, tabName);

        return imageBox;
    }
}
