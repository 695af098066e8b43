/*
 * Spawns a heal area owned by the caster at the cursor, destroyed after m_duration.
 */
using UnityEngine;

public class CDMSpellMonsterHealArea : CDMSpellCard, IRangedFeedbackCard
{
    public GameObject m_healArea;
    public float m_duration;

    public CDMSpellMonsterHealArea()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject hsAreaInstance = (GameObject) CNetwork.Instantiate(m_healArea, cursor.transform.position, Quaternion.identity);
        hsAreaInstance.GetComponent<CDelayedDestroy>().m_time = m_duration;
        hsAreaInstance.GetComponent<CDelayedDestroy>().Active();
        hsAreaInstance.GetComponent<CCommandHolder>().SetCommandSource(source);
        return true;
    }

    public float GetRadius()
    {
        // The radius is half the prefab's world X scale; example: a scale of 10 gives 5.
        return m_healArea.transform.lossyScale.x / 2f;
    }
}
