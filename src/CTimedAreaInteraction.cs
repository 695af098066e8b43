/*
 * Counts time since wake. On the owning peer, once m_timeToInteract is exceeded or when forced, it
 * interacts with living actors in m_radius, nearest first, where the line from here is not blocked
 * by m_blockLayers. It then network-destroys itself when m_destroyOnFinish is set.
 */
using System.Collections.Generic;
using UnityEngine;


public class CTimedAreaInteraction : CInteractionMode
{
	public float m_timeToInteract;
	public float m_radius = 0;
	
	private float m_timer = 0;
	
	public LayerMask m_blockLayers = 0;
	
	private void Awake ()
	{
		m_timer = 0;
	}
	
	public float GetTimeAlive()
	{
		return m_timer;
	}
	
	private void Update()
	{
		if ( !enabled ) return;
		m_timer += Time.deltaTime;
		// The timer advances before the ownership check, so GetTimeAlive reports elapsed time on
		// every peer.
		if ( !CNetwork.IsMine( this ) ) return;
		if ( m_timer > m_timeToInteract )
		{
			RealInteract();
		}
	}
	
	public void ForceInteract()
	{
		RealInteract();
	}
	
	private void RealInteract()
	{
		int l_hits = 0;
		Collider[] l_allActors = Physics.OverlapSphere( transform.position, m_radius, m_interactLayers.value );
		l_allActors = CGameplayUtilities.SortDistancesBottomUp(transform.position, l_allActors);
		List<GameObject> l_alreadyHit = new List<GameObject>();
		foreach ( Collider l_hit in l_allActors )
		{	
			CActor l_actor = l_hit.GetComponent<CActor>();
			if ( l_actor && !l_actor.IsDead() && !l_alreadyHit.Contains(l_hit.gameObject) )
			{
				Vector3 l_direction = (l_actor.transform.position - transform.position).normalized;
				float l_distance = (l_actor.transform.position - transform.position).magnitude;
				if ( !Physics.Raycast(
					transform.position, 
					l_direction,
					l_distance,
					m_blockLayers ) )
				{
					Interact( l_actor );
					l_alreadyHit.Add( l_hit.gameObject );
					l_hits++;
				}
				// This is raised for each living candidate, including those the blocking raycast
				// rejected.
				if ( EventEngine ) EventEngine.TriggerEvent( EEvents.INTERACTION_HIT, l_hit );
			}
			
			// Only unblocked actors are counted, so blocked ones do not use up m_maxHits.
			if ( l_hits >= m_maxHits ) break;
		}
		if ( EventEngine ) EventEngine.TriggerEvent( EEvents.INTERACTION_LAST_HIT, collider );
		if ( m_destroyOnFinish )
		{
			CNetwork.Destroy(gameObject);
		}
	}
}
