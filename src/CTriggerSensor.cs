/*
 * Tracks colliders inside this trigger whose layer matches m_layer. Each tick it passes a snapshot
 * of them to every non-null filter.
 */
using System.Collections.Generic;
using UnityEngine;

public class CTriggerSensor : CBaseSensor
{
    public LayerMask m_layer;

    private List<Collider> m_list;

    void Awake()
    {
        m_list = new List<Collider>();
    }

    void OnTriggerEnter(Collider col)
    {
        // Only colliders on a matching layer are recorded on entry.
        if(CUnityUtils.CompatibleLayer(col.gameObject.layer, m_layer))
            m_list.Add(col);
    }

    void OnTriggerExit(Collider col)
    {
        // Exits of untracked colliders are ignored.
        if(m_list.Contains(col))
            m_list.Remove(col);
    }

    protected override void Tick()
    {
        for (int i = 0; i < m_filters.Length; i++)
        {
            if(m_filters[i])
                m_filters[i].HandleInformation(m_list.ToArray());
        }
    }
}
