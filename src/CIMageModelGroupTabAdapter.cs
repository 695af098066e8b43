/*
 * Adds image-box grid pages to an existing tab organizer, one page per model list, and destroys
 * them again on Clear. Each page is instantiated from the CardTabPage prefab, recorded in m_trash,
 * attached to the organizer and configured as a five-per-row grid before its tab is named.
 */
using System.Collections.Generic;
using UnityEngine;


public class CIMageModelGroupTabAdapter
{
    private CTabOrganizer m_tabOrganizer;
    /// <summary>
    /// Every page this adapter instantiated, kept so Clear can destroy the game objects after
    /// detaching them from the organizer.
    /// </summary>
    List<GameObject> m_trash = new List<GameObject>();
    
    public CIMageModelGroupTabAdapter(CTabOrganizer tab)
    {
        m_tabOrganizer = tab;
    }

    private static string m_prefabPath = "CardTabPage";

    public void AddModel(List<IImageBoxModel> model, string tabName, Vector2 spacing, Vector2 modelSize, Vector2 margin)
    {
        GameObject cardPage = (GameObject)Resources.Load(m_prefabPath, typeof(GameObject));
        CWidget page = ((GameObject)MonoBehaviour.Instantiate(cardPage)).GetComponent<CWidget>();
        
        m_trash.Add(page.gameObject);

        m_tabOrganizer.AddChild(page);

        CImageModelBoxOrganizer imageBox = page.GetComponentInChildren<CImageModelBoxOrganizer>();
        imageBox.m_itensPerRow = 5;
        imageBox.Model = (IList<IImageBoxModel>)model;
        imageBox.m_defaultSpacing = spacing;
        imageBox.ModelItemSize = modelSize;
        imageBox.m_margin = margin;
        imageBox.m_scaleFunction = EScaleFunction.Min;
        
        m_tabOrganizer.SetTabName(page, tabName);
    }

    public void AddModel(List<IImageBoxModel> model, string tabName)
    {
        // Default layout: 10x10 spacing, 105x150 items and a 10x10 margin.
        AddModel(model, tabName, new Vector2(10, 10), new Vector2(105, 150), new Vector2(10, 10));
    }

    public void Clear()
    {
        m_tabOrganizer.ClearChilds(false);

        foreach (GameObject page in m_trash)
        {
            MonoBehaviour.Destroy(page);
        }

        m_trash.Clear();
    }
}
