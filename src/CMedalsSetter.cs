/*
 * Builds medal icons from a thumbnail prefab into a lister widget. Each icon is tracked in a
 * static list of weak references shared by all instances, so ClearIcons can destroy every icon
 * still tracked.
 */
using UnityEngine;
using System.Collections.Generic;


public class CMedalsSetter : MonoBehaviour
{
    public GameObject m_thumbGO;
    public CWidget m_lister;
    static List<System.WeakReference> ICONS_REFERENCES = new List<System.WeakReference>();
    public static void CheckReferences()
    {
        // Walks backwards so RemoveAt doesn't shift entries that are not yet checked.
        for (int i = ICONS_REFERENCES.Count - 1; i >= 0; i--)
        {
            if (!ICONS_REFERENCES[i].IsAlive)
                ICONS_REFERENCES.RemoveAt(i);
        }
    }

    public static void ClearIcons()
    {
        CheckReferences();
        for (int i = ICONS_REFERENCES.Count - 1; i >= 0; i--)
        {
            Destroy((GameObject)ICONS_REFERENCES[i].Target);
        }
    }
    public void ClearIconsNS()
    {
        m_lister.ClearChilds(true);
        ClearIcons();
    }
    public void AddIcon(string iconCode)
    {
        var iconGO = (GameObject)GameObject.Instantiate(m_thumbGO);
        var icon = iconGO.GetComponentInChildren<CIcon>();
        // The lister receives the CIcon found in the copy as its child, not the copy's root.
        icon.IconCode = iconCode;
        ICONS_REFERENCES.Add(new System.WeakReference(iconGO));
        m_lister.AddChild(icon);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
