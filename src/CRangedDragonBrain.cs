/*
 * Makes a ranged enemy retreat after being hit: ON_ANY_HIT raises SHOULD_FLEE on the blackboard,
 * which makes the ATTACK rule answer NO, and StopFlee clears it m_fleeTime seconds later and
 * refills aggression. Each flee is bracketed by START_RANGED_DRAGON_FLEE and
 * STOP_RANGED_DRAGON_FLEE events on the actor.
 */
using UnityEngine;

public class CRangedDragonBrain : CBrawlerBrain 
{
	public LayerMask m_avoidedLayers;
	public float m_fleeColdown = 5f;
	public float m_fleeDistance = 4f;
	public float m_fleeTime = 3.5f;
	
	private float m_lastFlee;
	
	protected override void LocalPreparations ()
	{
		base.LocalPreparations();
		
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, false);
		Blackboard.Write(EBlackboardVar.FLEE_AVOID_LAYERS, m_avoidedLayers);
		
		Actor.AddRule(ERules.ATTACK, CanAttack);
		Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHitted);
		
		// Backdated so the first hit can start a flee at once.
		m_lastFlee = -m_fleeTime;
		m_lastFleeEnd = -m_fleeColdown;
	}
	
	public ERulesReturn CanAttack( ERules rule )
	{
		bool shouldFlee;
		
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);
		
		return (shouldFlee) ? ERulesReturn.NO : ERulesReturn.YES;
	}
	
	
	private float m_lastFleeEnd;
	
	public void OnHitted(EEvents id, object data)
	{
		// Hits are ignored while the component is disabled or the actor reports IsDMPossessed.
		if( !enabled || ((CEnemyActor)m_bb.Actor).IsDMPossessed()) {
			return;
		}
		
		bool shouldFlee;
		
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);

		if( !shouldFlee && IsFleeCool() ) {
			BeginFlee();
		}
	}
	
	/// <summary>
	/// Requires both m_fleeColdown seconds since the last flee ended and m_fleeTime seconds since
	/// it began.
	/// </summary>
	private bool IsFleeCool()
	{
		return ( Time.time - m_lastFleeEnd > m_fleeColdown) && (Time.time - m_lastFlee > m_fleeTime);
	}
	
	private void BeginFlee()
	{
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, true);
		
		m_lastFlee = Time.time;

		Actor.TriggerEvent(EEvents.START_RANGED_DRAGON_FLEE);
		// This flee lasts m_fleeTime seconds. StopFlee is called by name, so
		// renaming it would break the call.
		Invoke( "StopFlee", m_fleeTime );
	}
	
	public void StopFlee()
	{
		FillAggression();
		
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, false);
		Actor.TriggerEvent(EEvents.STOP_RANGED_DRAGON_FLEE);
		m_lastFleeEnd = Time.time;
	}
}
