/*
 * Turns a straight-line projectile into one that bounces between targets. On each interaction hit,
 * it records the collider it hit, gathers live colliders on the interaction layers within
 * m_bounceRadius, and sorts them nearest first. It then aims at the first one it has not already
 * hit.
 */
using System.Collections.Generic;
using UnityEngine;

public class CBounceStraightLineMovement : CStraightLineMovement {

	public float m_bounceRadius;
	public int m_bounces = 3;
	private List<GameObject> m_alreadyBounced = new List<GameObject> ();

	void Awake() {
		if (EventEngine) {
			EventEngine.RegisterCallback(EEvents.INTERACTION_HIT, Bounce);
		}
	}

	void Bounce(EEvents id, object data) {

		CInteractOnCollison colInteractor = GetComponent<CInteractOnCollison>();
		if (!colInteractor) {
			return;
		}

		// The event payload must be the hit Collider. Recording it keeps the projectile from
		// bouncing back to the same object.
		m_alreadyBounced.Add(((Collider)data).gameObject);

		Collider [] cols = Physics.OverlapSphere(transform.position, m_bounceRadius, colInteractor.m_interactLayers.value);
		cols = CGameplayUtilities.SortDistancesBottomUp(transform.position, cols);
		cols = CGameplayUtilities.GetAliveActors<Collider>(cols);

		for (int i = 0; i < cols.Length; i++) {
			if (!m_alreadyBounced.Contains(cols[i].gameObject)) {
				m_distanceTravelled = 0;
				Vector3 targetPos = (cols[i].bounds.center - transform.position).normalized;
				// Flattening y keeps the bounce on the horizontal plane.
				targetPos.y = 0f;
				transform.forward = targetPos;
				break;
			}
		}

		// A nonzero distance means no target was found, so the move ends and the projectile is
		// destroyed.
		EventEngine.TriggerEvent((m_distanceTravelled != 0) ? EEvents.STRAIGHT_LINE_MOVE_END : EEvents.PROJECTILE_BOUNCE, data);

		if (m_distanceTravelled != 0) {
			CNetwork.Destroy(gameObject);
		}
	}

}
