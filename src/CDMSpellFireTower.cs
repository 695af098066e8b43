/*
 * Spawns the fire tower prefab over the network at the cursor position, and the cast always
 * succeeds.
 */
using UnityEngine;


public class CDMSpellFireTower : CDMSpellCard {
    public GameObject m_fireTower;

    public override bool Use(CDMActor source, CDMCursor cursor) {

        CNetwork.Instantiate(m_fireTower, cursor.transform.position, Quaternion.identity);

        return true;
    }


}
