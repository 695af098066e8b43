/*
 * Spell card that network-instantiates m_slowArea at the cursor, sets the instance's
 * CDelayedDestroy time to m_duration and activates it, then always returns true; the prefab must
 * carry that component.
 */
using UnityEngine;

public class CDMSpellSlowArea : CDMSpellCard {

    public GameObject m_slowArea;
    public float m_duration;

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject go = CNetwork.Instantiate(m_slowArea, cursor.transform.position, Quaternion.identity) as GameObject;
        go.GetComponent<CDelayedDestroy>().m_time = m_duration;
        go.GetComponent<CDelayedDestroy>().Active();

        return true;
    }
}
