/*
 * Spawns a timed bomb at the cursor, owned by the caster. The bomb's pre-explosion effect starts
 * at 80% of its interaction time. GetRadius uses the bomb prefab's area radius.
 */
using UnityEngine;

public class CDMSpellBombDrop : CDMSpellCard, IRangedFeedbackCard
{
    public GameObject m_bombPrefab;
    public CDMSpellBombDrop()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        var bomb = (GameObject)CNetwork.Instantiate(m_bombPrefab, cursor.transform.position, Quaternion.identity);
        bomb.GetRequiredComponent<CCommandHolder>().SetCommandSource(source);

        // Example: a time to interact of 5 gives 4, so the effect runs before the bomb goes off.
        float explosionTime = bomb.GetComponent<CTimedAreaInteraction>().m_timeToInteract * 0.8f;
        bomb.GetComponent<CDmBombEffectEngine>().PreExplosionSet(explosionTime);
        return true;
    }

    public float GetRadius()
    {
        return m_bombPrefab.GetComponent<CTimedAreaInteraction>().m_radius;
    }
}
