/*
 * Picks the dragon boss's target from sensed colliders. It keeps only alive actors whose faction
 * this actor's faction hits, asks FindBestTarget for the best one within m_awareness, and stores
 * it on the blackboard under the CFindTargetFilter key. A stored target is replaced when it is
 * missing or dead, or when a different target is found more than m_minTimeToChange seconds after
 * the last switch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class CDragonBossFindTargetFilter : CSensorFilter  {
 
	public float m_awareness = float.PositiveInfinity;
	public float m_minTimeToChange = 5f;
	
	private float m_lastChange = float.NegativeInfinity;

	public override void HandleInformation( Collider[] p_colliders ) {
		Transform newTarget = null;
		p_colliders = CGameplayUtilities.GetAliveActors<Collider>( p_colliders );
		var potentialTargets = new List<CActor>();

		for( int i = 0, l = p_colliders.Length; i < l ; i++ ) {
			var actor = p_colliders[i].GetComponent<CActor>();

			if( actor && Actor.GetFaction().IHit( actor.GetFaction() ) ) {
				potentialTargets.Add( actor );
			}
		}

		newTarget = CGameplayUtilities.FindBestTarget( potentialTargets, m_awareness, Actor, null );

		// With no candidate, the stored target is cleared and the switch timer reset, so the next
		// target found is taken at once.
		if( newTarget == null ) {
			Actor.SaveOnBlackboard( typeof( CFindTargetFilter ), newTarget );
			m_lastChange = float.NegativeInfinity;
		}

		var oldTarget = Actor.GetFromBlackboard<Transform>( typeof( CFindTargetFilter ) );

		// && binds tighter than ||, so the time limit applies only to switching between two live
		// targets.
		if( oldTarget == null || oldTarget.GetComponent<CActor>().IsDead() || newTarget != oldTarget && ( Time.time - m_lastChange > m_minTimeToChange ) ) {
			Actor.SaveOnBlackboard( typeof( CFindTargetFilter ), newTarget );
			m_lastChange = Time.time;
		}
	}

	public override void HandleInformation( RaycastHit p_hit ) {
	}
}
