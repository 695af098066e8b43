/*
 * Holds the widgets for one commander spell slot, and switches the cooldown icon and key hint on
 * or off together; m_totalTime is filled by CDMCommanderView from the tool's cooldown.
 */
using UnityEngine;

public class CDMCommanderSpellView : CCriticalComponent
{
    public CWidget m_widget;
    public CIcon m_ring;
    public CIconCooldown m_icon;
    public CIcon m_key;

    [HideInInspector]
    public float m_totalTime = 0f;

    public void Activate()
    {
        m_icon.Activate();
        m_key.Activate();
    }

    public void Deactivate()
    {
        m_icon.Deactivate();
        m_key.Deactivate();
    }
}
