/*
 * Shows a help tooltip widget at a screen position and removes it on Close. The prefab is loaded
 * lazily and cached, while each OpenTooltip instantiates a fresh widget and keeps only the latest
 * one in m_toolTip for Close to destroy.
 */
using UnityEngine;

public class CTooltipController
{
    private GameObject m_prefab;
    private static string m_tooltipPrefabPath = "DMLobbyToolTip";
    private CWidget m_toolTip;
    public CTooltipController()
    {
    }

    public void OpenTooltip(string text, Vector2 screenPos)
    {
        if (m_prefab == null)
        {
            m_prefab = (GameObject)Resources.Load(m_tooltipPrefabPath);
        }
        
        m_toolTip = ((GameObject)MonoBehaviour.Instantiate(m_prefab)).GetComponent<CWidget>();
        m_toolTip.PriorityFloat = -9999;
        m_toolTip.FadeIn(0.1f);
        m_toolTip.m_SetFullScreenIfNoParent = false;

        // The area starts at screenPos and is 20000 by 20000, so the tooltip's top-left corner
        // sits at the given point.
        Rect tooltipArea = new Rect(screenPos.x, screenPos.y, 20000, 20000);
        m_toolTip.SetArea(tooltipArea);
        m_toolTip.GetComponentInChildren<CCardTooltipLabels>().TextCode = text;
    }

    public void Close()
    {
        if (m_toolTip != null)
        {
            // Nulling the field makes repeated Close calls do nothing.
            CWidget.DestroyWidget(m_toolTip, true);
            m_toolTip = null;
        }
    }
}
