/*
 * On trigger contact with an actor on a compatible layer, the owning peer runs m_splashCommand on
 * up to m_maxSplashHits other actors within m_radius. It then runs the base commands on the
 * contacted actor. Only successful direct hits count toward m_maxHits. Once that limit is reached
 * with m_destroyOnFinish set, the object is network-destroyed and deactivated.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class CSplashInteractOnCollision : CInteractionMode
{
	public CCommandHolder m_splashCommand = null;


	public int m_maxSplashHits = 1;

	public float m_radius = 8;
	private int m_totalHits = 0;       //The number of times we managed to hit something

	void OnTriggerEnter(Collider col)
	{
		if ( !CNetwork.IsMine(this) ) return; 
		if (GetComponent<CNetworkComponent>().IsDestroyed()
			|| !CUnityUtils.CompatibleLayer(col.gameObject.layer, m_interactLayers)
			|| m_ignoredObjects.Contains(col.gameObject))
			return;

		CActor l_target = col.GetComponent<CActor>();
		if (!l_target)
			return;
		if (m_maxHits <= -1 || m_totalHits < m_maxHits)
		{
			if( Interact(l_target) ) {
				if ( EventEngine ) EventEngine.TriggerEvent( EEvents.INTERACTION_HIT, col );
			}
		}
		// m_maxHits of -1 means unlimited hits, so the object is never destroyed here.
		if (m_maxHits > -1 && m_totalHits >= m_maxHits && m_destroyOnFinish)
		{
			CNetwork.Destroy(gameObject);
			if ( EventEngine ) EventEngine.TriggerEvent( EEvents.INTERACTION_LAST_HIT, col );
			gameObject.SetActiveRecursively( false );
		}
	}
	

	public override bool Interact(CActor p_actor)
	{
		Collider[] hits = Physics.OverlapSphere(transform.position, m_radius, m_interactLayers.value);
		List<GameObject> alreadyHit = new List<GameObject>();
		// The contacted actor is added first so that the splash pass never gives it the splash
		// command too.
		alreadyHit.Add(p_actor.gameObject);
		int l_hitCounter = 0;
		foreach (Collider hit in hits)
		{
			CActor actor = hit.GetComponent<CActor>();
			if (actor && !alreadyHit.Contains(hit.gameObject) && base.Interact(actor, m_splashCommand))
			{
				alreadyHit.Add(hit.gameObject);
				l_hitCounter++;
			}

			// This is checked after every collider, so the loop stops as soon as m_maxSplashHits
			// splash targets have succeeded.
			if (l_hitCounter >= m_maxSplashHits)
				break;
		}
		bool l_hit = base.Interact(p_actor, m_baseCommandHolder);
		
		// Only the direct hit counts toward m_totalHits; splash hits do not.
		if ( l_hit ) m_totalHits++;
		return l_hit;
	}
}
