/*
 * On each collider scan, finds the nearest living actor within m_awareness and saves its transform
 * on the blackboard under this type. When none qualifies, it saves null. Ray results are ignored.
 */
using UnityEngine;

public class CFleeFromFilter : CSensorFilter
{
    public float m_awareness = float.PositiveInfinity;

    public override void HandleInformation(Collider[] p_colliders)
    {
        Transform nearest = null;
        p_colliders = CGameplayUtilities.GetAliveActors(p_colliders);
        if (p_colliders.Length > 0)
        {
            float closestDistance = Mathf.Infinity;
            foreach (Collider c in p_colliders)
            {
                float distance = Vector3.Distance(c.transform.position, transform.position);
                // Because the test is <=, a later collider at the same distance replaces an
                // earlier one.
                if (distance <= closestDistance && distance <= m_awareness)
                {
                    closestDistance = distance;
                    nearest = c.transform;
                }
            }
        }

        Actor.SaveOnBlackboard(typeof(CFleeFromFilter), nearest);
    }

    public override void HandleInformation(RaycastHit p_hit)
    {
        return;
    }
}
