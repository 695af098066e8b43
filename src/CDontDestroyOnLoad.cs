/*
 * Keeps this object and every ancestor up to the root alive across scene loads. Along the way it
 * clears m_clearRPCOnDestroy on any CNetworkComponent it finds. When m_protectChildren is set, it
 * does the same for every descendant, recursively.
 */
using UnityEngine;

public class CDontDestroyOnLoad : CCriticalComponent
{
    private bool m_initialized;
    public bool m_protectChildren;

    void Awake()
    {
        // The flag makes the walk run once per component.
        if (m_initialized) return;
        var go = gameObject;

        m_initialized = true;
        while(true)
        {
            DontDestroyOnLoad(go);
            var items = go.GetComponent<CNetworkComponent>();
            if (items)
            {
                items.m_clearRPCOnDestroy = false;
            }
            // The walk stops at the root, whose parent is null.
            if (go.transform.parent == null) break;
            go = go.transform.parent.gameObject;
        }

        if (!m_protectChildren)
            return;

        ProtectChildren(transform);
    }

    void ProtectChildren(Transform p_tr)
    {
        foreach (Transform t in p_tr)
        {
            var items = t.GetComponent<CNetworkComponent>();
            if (items)
            {
                items.m_clearRPCOnDestroy = false;
            }
            DontDestroyOnLoad(t.gameObject);
            ProtectChildren(t);
        }
    }
}
