/*
 * A turret that, when it fires, finds living actors within m_range on m_layers and shoots at up to
 * m_numberOfBullets distinct objects. Only shots that Shoot reports as successful count toward
 * that limit. Its Actor is always the one supplied by the CDMMain module, and its spawn point is
 * the assigned object's transform, or null when none is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class CAutomaticTurret : CTurret
{
    public sealed override CActor Actor
    {
        get
        {
            return CDMMain.GetDMModule<CDMMain>().GetDMActor();
        }
    }

    public override Transform SpawnPoint
    {
        get
        {
            return m_spawnPoint != null ? m_spawnPoint.transform : null;
        }
    }

    public int m_numberOfBullets;

    public bool m_attackParent;

    public GameObject m_spawnPoint = null;

    private List<GameObject> m_already = new List<GameObject>();

    public override bool BeginFireSequence()
    {
        Collider[] targets = Physics.OverlapSphere(transform.position, m_range, m_layers.value);
        targets = CGameplayUtilities.GetAliveActors(targets);
        // m_already is cleared on every call, so a target can be hit again in the next sequence.
        // Within one sequence it stops an object with several colliders from being shot more than
        // once.
        m_already.Clear();

        bool shooted = false;
        foreach (Collider target in targets)
        {
            // Unless m_attackParent is set, this skips a target that the turret's own object sits
            // under.
            if (!m_attackParent && CUnityUtils.FirstIsChildOfSecond(gameObject, target.gameObject))
                continue;

            if (!m_already.Contains(target.gameObject))
            {
                if (Shoot(target.bounds.center, target.transform.position))
                {
                    m_already.Add(target.gameObject);
                    shooted = true;
                }

                // The count is checked after every candidate, so with m_numberOfBullets at 3 the
                // loop stops once three objects have been hit.
                if (m_already.Count >= m_numberOfBullets)
                    break;
            }
        }

        return shooted;
    }
}
