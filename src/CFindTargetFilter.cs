/*
 * Ignores sensor input and runs its own polling loop instead. Each pass queries the actor's
 * faction for targets within m_awareness2 and picks the best one. The result, which may be null,
 * is saved on the blackboard under this type.
 */
using System.Collections;
using UnityEngine;

public class CFindTargetFilter : CSensorFilter
{
    public bool m_xunxu;
    public float m_awareness2 = 300f;

    public override void HandleInformation(Collider[] p_colliders)
    {
        return;
    }

    private IEnumerator Start()
    {
        // The two waits are created once and reused on every pass.
        WaitForSeconds tClose = new WaitForSeconds(0.1f);
        WaitForSeconds tFar = new WaitForSeconds(0.3f);

        while(true)
        {
            WaitForSeconds t = tClose;

            var actors = this.Actor.GetFaction().GetAllIHitInRange(this.transform.position, this.m_awareness2);
            Transform best = CGameplayUtilities.FindBestTarget(actors, m_awareness2, Actor, null);

            // A target 50 or more units away slows polling from every 0.1 s to every 0.3 s; no
            // target keeps the fast rate.
            if (best != null && Vector3.Distance(best.position, transform.position) >= 50f)
            {
                t = tFar;
            }

            Actor.SaveOnBlackboard(typeof(CFindTargetFilter), best);
            yield return t;
        }
    }

    public override void HandleInformation(RaycastHit p_hit)
    {
        return;
    }

}
