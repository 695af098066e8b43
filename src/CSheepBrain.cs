/*
 * Moves an enemy away from the closest player that CFleeFromFilter stored on the blackboard. A
 * flee starts when the actor takes a normal hit or that player comes within m_fleeDistance,
 * provided the cooldown has passed, and m_shouldRun holds the state. No timer ends it: the next
 * TickShouldFleeAction after m_fleeTime seconds calls StopFlee and halts movement.
 */
using Behave.Runtime;
 using UnityEngine;
using Tree = Behave.Runtime.Tree;

public class CSheepBrain : CBasicBrawlerBrain 
{	
	public LayerMask m_avoidedLayers;
	public float m_fleeColdown = 5f;
	public float m_fleeDistance = 4f;
	public float m_fleeTime = 3.5f;
	
	private bool m_shouldRun;
	private float m_lastFlee;
	
	public override void Start()
	{
		base.Start();
		m_lastFlee = -m_fleeTime;
		m_lastFleeEnd = -m_fleeColdown;
		Actor.RegisterCallback(EEvents.ON_NORMAL_HIT, OnHitted);
	}
	
	public BehaveResult TickShouldFleeAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		Transform closestPlayer = Actor.GetFromBlackboard<Transform>(typeof( CFleeFromFilter ));
		
		// Fails before touching flee state when walking is not allowed, so an active flee is
		// neither expired nor started until walking is allowed again.
		if( !Actor.CanAnd(ERules.WALK) ) {
			return BehaveResult.Failure;
		}
		
		// Expiry is checked first; during a flee the proximity branch can't restart it because
		// IsfleeCool needs m_fleeTime to have passed.
		if( m_shouldRun && Time.time - m_lastFlee > m_fleeTime ) {
			StopFlee();
		} else if( closestPlayer != null && Vector3.Distance(transform.position, closestPlayer.position) < m_fleeDistance && IsfleeCool() ) {

			BeginFlee();
		}
		
		return ( m_shouldRun ) ? BehaveResult.Success : BehaveResult.Failure;
	}

	public BehaveResult TickFleeAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		Transform closestPlayer = Actor.GetFromBlackboard<Transform>(typeof( CFleeFromFilter ));	
		
		if( closestPlayer == null ) {
			return BehaveResult.Failure;
		}

		var direction = transform.position - closestPlayer.position;
		direction.Normalize();
		direction.y = 0;

		RaycastHit hit;
		// Steers off surfaces on m_avoidedLayers within 10 units ahead by adding their flattened
		// normal, e.g. heading (0,0,1) with a wall normal (1,0,0) gives (1,0,1).
		if(Physics.Raycast(transform.position, transform.forward, out hit, 10.0f, m_avoidedLayers.value))
		{
			var avoidVector = hit.normal;
			avoidVector.y = 0;
			direction += avoidVector;
		}

		Actor.TurnTo(direction);
		
		if( !Actor.IsMoving() ) {
			Actor.StartMoving();
		}
		
		return BehaveResult.Success;
	}
	
	public void OnHitted(EEvents id, object data)
	{
		if( !enabled ) {
			return;
		}
		
		if( !m_shouldRun && IsfleeCool()) 
		{
			BeginFlee();
		}
	}

	public bool IsfleeCool() 
	{
		return ( Time.time - m_lastFleeEnd > m_fleeColdown) && (Time.time - m_lastFlee > m_fleeTime);
	}

	public void BeginFlee()
	{
		m_shouldRun = true;
		m_lastFlee = Time.time;
		
		if( !Actor.IsMoving() ) {
			Actor.StartMoving();
		}
	}

	public void StopFlee()
	{
		m_shouldRun = false;
		m_lastFleeEnd = Time.time;
		
		if( Actor.IsMoving() ) {
			Actor.StopMoving();
		}
	}

	private float m_lastFleeEnd;
}
