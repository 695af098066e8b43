/*
 * Manages item-shop tab pages on a CTabOrganizer, one page and one model list per AddModel call,
 * and reports on the selected tab. m_pages and m_allModels grow together, so the same index names
 * a page and its list. GetSelectedTabIndex finds the selected page's index, and GetEquipedItem
 * uses it to pick the model list to search. SetTab and Clear remove every page and empty both
 * lists together. Hovering an item writes its description and id into labels on the selected page.
 */
using System.Collections.Generic;
using UnityEngine;

public class CItemTabAdapter
{
    private CTabOrganizer m_tabOrganizer;
    /// <summary>
    /// Parallel to m_allModels: index i in both lists refers to the same tab.
    /// </summary>
    private List<GameObject> m_pages = new List<GameObject>();
    private List<List<IImageBoxModel>> m_allModels = new List<List<IImageBoxModel>>();
    
    public CItemTabAdapter(CTabOrganizer tab)
    {
        SetTab(tab);
    }

    private static string m_prefabPath = "ItemTabPage";

    public void SetTab(CTabOrganizer tab)
    {
        // Clear runs against the previous organizer before the field is replaced; on the
        // constructor's call the organizer is still null but the page list is empty, so the loop
        // body never runs.
        Clear();
        m_tabOrganizer = tab;
        m_tabOrganizer.AddEventListener(this);
    }

    public CItemBoxModel GetEquipedItem()
    {
        // Returns the first model in the selected tab whose Equiped flag is set, or null when none
        // is.
        List<IImageBoxModel> allModels = m_allModels[GetSelectedTabIndex()];

        CItemBoxModel ret = null;
        foreach(CItemBoxModel model in allModels)
        {
            if(model.Equiped)
            {
                ret = model;
                break;
            }
        }

        return ret;
    }

    /// <summary>
    /// Matches pages by their image-box organizer against the selected widget's one, not by the
    /// organizer's Selection number, and returns -1 when no page matches.
    /// </summary>
    private int GetSelectedTabIndex()
    {
        for (int i = 0; i < m_pages.Count; i++) 
        {
            if (m_pages[i].GetComponentInChildren<CImageModelBoxOrganizer>() == SelectedList)
            {
                return i;
            }
        }
        return -1;
    }


    public void SelectTab(int i)
    {
        m_tabOrganizer.Selection = i;
        Debug.LogWarning("Select " + i + " tab to " + m_tabOrganizer.Selection);
    }


    public CImageModelBoxOrganizer SelectedList
    {
        get { return m_tabOrganizer.SelectedWidget.GetComponentInChildren<CImageModelBoxOrganizer>(); }
    }

    public void CImageModelBoxItemMouseInEvent(CImageModelBoxItemMouseInEvent ev)
    {
        string itemDescription = ((CItemBoxModel)ev.m_ImageBoxModel).Description;
        // Both labels receive text codes; the item's Id serves as the name code.
        m_tabOrganizer.SelectedWidget.ExecuteOnTagged<CLabel>("descriptionLbl", 
            delegate(CLabel lbl)
            {
                lbl.TextCode = itemDescription;
            });
        
        string itemName = ((CItemBoxModel)ev.m_ImageBoxModel).m_item.Id;
        m_tabOrganizer.SelectedWidget.ExecuteOnTagged<CLabel>("nameLbl",
            delegate(CLabel lbl)
            {
                lbl.TextCode = itemName;
            });
    }

    public List<List<IImageBoxModel>> GetAllModels()
    {
        return m_allModels;
    }

    public void AddModel(List<IImageBoxModel> model, string tabName, Vector2 spacing, Vector2 modelSize, Vector2 margin, EEquipmentType eType)
    {
        // Instantiate item page
        GameObject itemPage = (GameObject)Resources.Load(m_prefabPath, typeof(GameObject));
        CWidget page = ((GameObject)MonoBehaviour.Instantiate(itemPage)).GetComponent<CWidget>();
        page.name = eType + "_" + page.name;
        CImageModelBoxOrganizer imageBox = page.FindTagged<CImageModelBoxOrganizer>("itensImageBox");
        imageBox.Model = model;
        imageBox.m_defaultSpacing = spacing;
        imageBox.ModelItemSize = modelSize;
        imageBox.m_margin = margin;
        imageBox.m_scaleFunction = EScaleFunction.Min;

        m_tabOrganizer.AddChild(page, true);
        m_tabOrganizer.SetTabName(page, tabName);
        m_pages.Add(page.gameObject);
        m_allModels.Add(model);
    }

    public void Clear()
    {
        foreach(GameObject page in m_pages)
        {
            // Each page is detached from the organizer before its widget component and game object
            // are destroyed.
            CWidget widget = page.GetComponent<CWidget>();
            m_tabOrganizer.RemoveChild(widget);
            MonoBehaviour.Destroy(widget);
            MonoBehaviour.Destroy(page);
        }
        m_allModels.Clear();
        m_pages.Clear();
    }
}
