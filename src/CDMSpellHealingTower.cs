/*
 * Spawns the healing tower prefab over the network at the cursor position, and the cast always
 * reports success.
 */
using UnityEngine;

public class CDMSpellHealingTower : CDMSpellCard
{
    public GameObject m_healingTower;

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
        GameObject activation = (GameObject)CNetwork.Instantiate(m_healingTower, cursor.transform.position, Quaternion.identity);

        return true;
    }
}
