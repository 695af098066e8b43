/*
 * Once any scan has seen a collider on the Player layer, the first scan with no Enemy or IdleEnemy
 * colliders destroys m_objectToDestroy and this GameObject.
 */
using UnityEngine;

public class CHasEnemiesFilter : CSensorFilter
{
    public GameObject m_objectToDestroy;
    public bool m_waitForPlayers = false;

    public override void HandleInformation(RaycastHit p_hit)
    {
        return;
    }

    public override void HandleInformation(Collider[] p_colliders)
    {
        // An empty scan leaves this true, so it still counts as "no enemies".
        bool bnemigos = true;
        foreach (Collider c in p_colliders)
        {
            if (c.gameObject.layer == LayerMask.NameToLayer("Player"))
                m_waitForPlayers = true;
            if (c.gameObject.layer == LayerMask.NameToLayer("Enemy") || c.gameObject.layer == LayerMask.NameToLayer("IdleEnemy"))
                bnemigos = false;
        }

        if (bnemigos && m_waitForPlayers)
        {
            Destroy(m_objectToDestroy);
            Destroy(this.gameObject);
        }
    }
}
