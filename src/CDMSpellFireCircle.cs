/*
 * Spawns a fire circle at the cursor that belongs to the caster. The circle destroys itself after
 * m_duration.
 */
using UnityEngine;

public class CDMSpellFireCircle : CDMSpellCard
{
    public GameObject m_fireCircle;
    public float m_duration;

    public CDMSpellFireCircle()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject fireCircleInstance = (GameObject) CNetwork.Instantiate(m_fireCircle, cursor.transform.position, Quaternion.identity);
		fireCircleInstance.GetComponent<CDelayedDestroy>().m_time = m_duration;
        fireCircleInstance.GetComponent<CDelayedDestroy>().Active();
        fireCircleInstance.GetComponent<CCommandHolder>().SetCommandSource(source);
        return true;
    }
}
