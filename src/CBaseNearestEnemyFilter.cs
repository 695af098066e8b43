/*
 * Picks the collider nearest to the actor by squared distance and stores its transform on the
 * actor's blackboard, keyed by this filter's type; raycast hits are ignored.
 */
using UnityEngine;

public class CBaseNearestEnemyFilter : CSensorFilter
{
	public override void HandleInformation(Collider[] p_colliders)
	{
		// The search is seeded with the first entry, so the array must be non-empty; on equal
		// distances the earlier collider wins because the comparison is strict.
		Collider nearestCollider = p_colliders[0];
		float nearestDist = (p_colliders[0].transform.position - Actor.transform.position).sqrMagnitude;
		foreach (Collider c in p_colliders) {
			float currDist = (c.transform.position - Actor.transform.position).sqrMagnitude;
			if (currDist < nearestDist) {
				nearestDist = currDist;
				nearestCollider = c;
			}
		}
		Actor.SaveOnBlackboard(typeof(CBaseNearestEnemyFilter), nearestCollider.transform);
	}
	
	public override void HandleInformation(RaycastHit p_hit)
	{
		
	}
}
