/*
 * Makes a ranged brawler back off after each attack: ON_END_ATTACK raises SHOULD_FLEE on the
 * blackboard, the ATTACK rule answers NO while it is set, and StopFlee, invoked m_fleeTime seconds
 * later, clears it and refills aggression.
 */
using UnityEngine;

public class CRangedAvengerBarrelBrain : CBrawlerBrain 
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
		Actor.RegisterCallback(EEvents.ON_END_ATTACK, OnEnd);
		
		// Backdated times make IsFleeCool true from the start: with defaults at t=0.1, 0.1+5 > 5
		// and 0.1+3.5 > 3.5.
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
	
	private void OnEnd(EEvents id, object data)
	{
		if( !enabled ) {
			return;
		}
			
		bool shouldFlee;
		
		Blackboard.Read<bool>(EBlackboardVar.SHOULD_FLEE, out shouldFlee);
		
		if( !shouldFlee && IsFleeCool() ) {
			BeginFlee();
		}
	}
	
	/// <summary>
	/// Needs m_fleeColdown seconds since the last flee ended and m_fleeTime since it began; a flee
	/// from t=10 to 13.5 allows the next one after 18.5.
	/// </summary>
	private bool IsFleeCool()
	{
		return ( Time.time - m_lastFleeEnd > m_fleeColdown) && (Time.time - m_lastFlee > m_fleeTime);
	}
	
	private void BeginFlee()
	{
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, true);
		
		m_lastFlee = Time.time;
		
		Invoke( "StopFlee", m_fleeTime );
	}
	
	public void StopFlee()
	{
		FillAggression();
		
		Blackboard.Write(EBlackboardVar.SHOULD_FLEE, false);
		
		m_lastFleeEnd = Time.time;
	}
}
