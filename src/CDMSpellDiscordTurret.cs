/*
 * Attaches a turret to the living hero under the cursor for m_duration. The turret is parented to
 * the hero, its position is zeroed and it faces the hero's forward. Use fails when no hero is
 * clicked.
 */
using UnityEngine;

public class CDMSpellDiscordTurret : CDMSpellCard
{
    public GameObject m_turretPrefab;
    public float m_duration;

    public CDMSpellDiscordTurret()
    {
    }

    public override bool Use(CDMActor source, CDMCursor cursor)
    {
		CHeroActor target = cursor.GetClickedAlivePlayer();
        if (!target)
        {
            return false;
        }
        GameObject turretInstance = (GameObject)CNetwork.Instantiate(m_turretPrefab, target.transform.position, Quaternion.identity);
        turretInstance.GetComponent<CSetParentComponent>().SetParentAndForwardAndZeroPosition(target.gameObject, target.transform.forward);
        turretInstance.GetComponent<CDelayedDestroy>().m_time = m_duration;
        turretInstance.GetComponent<CDelayedDestroy>().Active();
        // The turret's m_attackParent flag is cleared, and its parent is now the hero.
        turretInstance.GetComponent<CAutomaticTurret>().m_attackParent = false;
        return true;
    }
}
