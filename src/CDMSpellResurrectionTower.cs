/*
 * Drops a resurrection tower on the floor below the cursor and applies the caster's trait. The
 * command holder may sit on a child object. GetRadius uses the tower's ray-cast range.
 */
using UnityEngine;

public class CDMSpellResurrectionTower : CDMSpellCard, IRangedFeedbackCard
{
    public GameObject m_tower;

    public CDMSpellResurrectionTower()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject go = (GameObject)CNetwork.Instantiate(m_tower, cursor.transform.position.ProjectOnFloor(), Quaternion.identity);
        source.ModifyWithTrait(go);
        go.GetComponentInChildren<CCommandHolder>().SetCommandSource(source);
        return true;
    }

    public float GetRadius()
    {
        return m_tower.GetComponent<CTowerRayCast>().m_range;
    }
}
