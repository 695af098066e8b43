/*
 * Places a wall at the cursor that faces the cursor's horizontal direction and is destroyed after
 * m_duration.
 */
using UnityEngine;

public class CDMSpellBlockWall : CDMSpellCard
{
    public GameObject m_wallPrefab;
    public float m_duration;

    public CDMSpellBlockWall()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        // The vertical part of the cursor's forward is zeroed, so the wall stays upright even if
        // the cursor tilts.
        GameObject wallInstance = (GameObject)CNetwork.Instantiate(m_wallPrefab, cursor.transform.position, Quaternion.LookRotation(new Vector3(cursor.transform.forward.x, 0f, cursor.transform.forward.z)));
		wallInstance.GetComponent<CDelayedDestroy>().m_time = m_duration;
        wallInstance.GetComponent<CDelayedDestroy>().Active();
        return true;
    }
}
