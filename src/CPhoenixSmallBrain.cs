/*
 * Supplies the condition and action callbacks for a Behave behaviour tree driving an enemy that
 * aims and fires a laser skill and alternates with timed runs: a chase toward its target, a flee
 * away from it, or a patrol in a random direction. The nested CBehavior is the blueprint the tree
 * calls, and each of its actions forwards to the matching Tick method on the owning brain. All
 * runs share m_isRunning and m_runKind, and m_runTimer, moved each frame by Update, counts a
 * cooldown down between runs and elapsed time up during one. Flee and patrol runs lock the TURN
 * semaphore, which Stop releases.
 */
using UnityEngine;
using System.Collections.Generic;
using Behave.Runtime;
using Tree = Behave.Runtime.Tree;

public class CPhoenixSmallBrain : CBasicBrawlerBrain
{
	/// <summary>
	/// Kind of the active run: it picks which goal test TickShouldStopAction applies and whether
	/// Stop unlocks the semaphore, and CHASE makes TickShouldRunAction and TickIsInSafeRangeAction
	/// report Success during the run.
	/// </summary>
	private enum ERunKind { PATROL, CHASE, FLEE };

	/// <summary>
	/// Radius for player checks: a flee ends once no player-layer collider is inside it, and
	/// TickIsInSafeRangeAction succeeds only when none is.
	/// </summary>
	public float m_combatArea;
	public float m_fleeRange;
	/// <summary>
	/// Value m_runTimer is reset to by Stop; the timer must count down to zero before
	/// TickShouldRunAction approves another run.
	/// </summary>
	public float m_runCooldown = 5;
	/// <summary>
	/// Run length limit in seconds, compared with m_runTimer by TickShouldStopAction; it also
	/// scales the distance of the random patrol point.
	/// </summary>
	public float m_runMaxTime;
	/// <summary>
	/// Layers that end a run when a 4-unit ray straight ahead hits them.
	/// </summary>
	public LayerMask m_stopWalkLayer;
	private CSkillOwlLaser m_skillLaser;

	/// <summary>
	/// Dual-purpose timer: Update lowers it while idle and raises it while running. Example: after
	/// Stop it is 5 and reaches 0 five seconds later; once a run is approved it is zeroed and, with
	/// m_runMaxTime 3, exceeds the limit about 3 seconds into the run.
	/// </summary>
	private float m_runTimer;
	private bool m_isRunning;
	private ERunKind m_runKind;

	/// <summary>
	/// TURN rule semaphore, locked by flee and patrol runs and unlocked by Stop or StopFleeing.
	/// </summary>
	private IRulesSemaphore m_fleeSemaphore;

	
	/// <summary>
	/// Starting the timer at m_runCooldown makes the first run wait a full cooldown; CSkillOwlLaser
	/// must be on the same GameObject because the tick methods use m_skillLaser directly.
	/// </summary>
	void Awake()
	{
		base.Awake();
		m_skillLaser = GetComponent<CSkillOwlLaser>();
		m_runTimer = m_runCooldown;
		m_fleeSemaphore = Actor.GetSemaphore( ERules.TURN );
	}

	void Update() {
		if(m_isRunning)
			m_runTimer += Time.deltaTime;
		else
			m_runTimer -= Time.deltaTime;
	}

	/// <summary>
	/// Each call builds a fresh adapter, and with it a new tree named m_behaviourName, bound to
	/// this brain.
	/// </summary>
	public override CBaseAIBrain.IBehaveBluePrint GetBehaveBlueprint()
	{
		return new CBehavior(this, m_behaviourName);
	}

	/// <summary>
	/// Collects alive colliders on player layers within laser range, sorts them by distance from
	/// this brain and snaps the facing toward the nearest. Fails when the laser can't be used or no
	/// alive player is in range; it only aims, firing is TickUseLaserAction.
	/// </summary>
	public BehaveResult TickShouldUseLaserAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if( m_skillLaser.CanUse() ) {
			var result = Physics.OverlapSphere(transform.position, m_skillLaser.GetRange(), CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
			
			result = CGameplayUtilities.GetAliveActors<Collider>(result);
			
			if (result.Length > 0)
			{
				var newList = new List<GameObject>();
				for (int i = 0; i < result.Length; i++)
				{
					newList.Add(result[i].gameObject);
				}
				newList.Sort(delegate(GameObject s1, GameObject s2) {
					return Vector3.Distance(s1.transform.position, transform.position).CompareTo(Vector3.Distance(s2.transform.position, transform.position));
				});
				Actor.InstantTurnTo((newList[0].transform.position - transform.position));
				return BehaveResult.Success;
			}
		}
		return BehaveResult.Failure;
	}

	/// <summary>
	/// Refuses while a run is active or the CAST rule disallows casting, so this path never starts
	/// the laser mid-run.
	/// </summary>
	public BehaveResult TickUseLaserAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
	{
		if( !Actor.CanAnd( ERules.CAST ) || m_isRunning ) {
			return BehaveResult.Failure;
		}
			
		m_skillLaser.Use();
			
		return BehaveResult.Success;
	}
	
	public BehaveResult TickHasTargetAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		Transform target = Actor.GetFromBlackboard<Transform>( typeof( CFindTargetFilter ) );
		
		return (target != null ) ?	BehaveResult.Success : BehaveResult.Failure;
	}

	/// <summary>
	/// During a run it succeeds only for a chase, keeping that branch going; otherwise it approves
	/// a new run once the cooldown has reached zero and the laser is not in progress.
	/// </summary>
	public BehaveResult TickShouldRunAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		if( IsRunning() ) {
			return (m_runKind == ERunKind.CHASE) ? BehaveResult.Success : BehaveResult.Failure;
		} else if( m_runTimer <= 0.0f && !m_skillLaser.IsOnCourse() ) {
			// Clamps a leftover such as -0.3 to zero so elapsed run time counted by Update starts
			// from zero.
			m_runTimer = 0.0f;
			return BehaveResult.Success;
		}
		return BehaveResult.Failure;
	}

	public BehaveResult TickShouldFleeAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		// Never triggers a flee during a run; any collider on player layers within m_fleeRange is
		// enough.
		if( m_isRunning )
			return BehaveResult.Failure;
		
		var hits = Physics.OverlapSphere(transform.position, m_fleeRange, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
		
		return ( hits.Length > 0 ) ? BehaveResult.Success : BehaveResult.Failure;
	}

	public BehaveResult TickIsInSafeRangeAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		// A chase counts as safe so it keeps running; flee and patrol runs count as unsafe.
		if( m_isRunning ) {
			return (m_runKind == ERunKind.CHASE) ? BehaveResult.Success : BehaveResult.Failure;
		}
		
		var hits = Physics.OverlapSphere( transform.position, m_combatArea, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue() );
		
		return (hits.Length == 0) ? BehaveResult.Success : BehaveResult.Failure;
	}

	public BehaveResult TickFleeAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		if( m_isRunning )
			return BehaveResult.Failure;
		
		var target = Actor.GetFromBlackboard<Transform>( typeof( CFindTargetFilter ) );
		
		if( target == null )
			return BehaveResult.Failure;
		
		// Points away from the target on the horizontal plane; y is cleared before normalizing so
		// the result is a unit horizontal vector.
		var direction = transform.position - target.position; direction.y = 0;
		
		direction.Normalize();
		
		Actor.InstantTurnTo( direction );
		
		Actor.StartMoving();
		
		// Flags the run as FLEE and locks the semaphore, which Stop unlocks because of that kind.
		m_isRunning = true;
		m_runKind = ERunKind.FLEE;
		
		m_fleeSemaphore.Lock();
		
		return BehaveResult.Success;
	}

	public BehaveResult TickPatrolAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		if( m_isRunning )
			return BehaveResult.Failure;
		
		// Random point at the distance the motor covers in m_runMaxTime seconds, e.g. speed 4 and
		// 3 s give 12 units; only the flattened direction of the line to it is used.
		var target = transform.position + Random.onUnitSphere * GetComponent<CBaseMotorEngine>().m_moveSpeed.Value * m_runMaxTime;
		
		var direction = transform.position - target; direction.y = 0.0f;
		
		direction.Normalize();
		
		Actor.InstantTurnTo( direction );
		
		if( !Actor.IsMoving() ) {
			Actor.StartMoving();
		}
		
		m_isRunning = true;
		
		m_fleeSemaphore.Lock();
		
		m_runKind = ERunKind.PATROL;
		
		return BehaveResult.Success;
	}

	/// <summary>
	/// Starts a chase by requesting a seeker path to the target and flagging a CHASE run; on later
	/// ticks during a run it advances along m_path with FollowPath, which updates m_isPathValid and
	/// m_currentPathNode by reference, and calls Stop once the path is invalid while still moving.
	/// Returns Failure only when starting without a target.
	/// </summary>
	public BehaveResult TickGetCloserAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		if( m_isRunning ) {
			if( m_isPathValid ) {
				CAllBehaviours.FollowPath( this, m_path, ref m_isPathValid, ref m_currentPathNode );
			} else if( Actor.IsMoving() ) {
				Stop();
			}
		} else {
			var target = Actor.GetFromBlackboard<Transform>( typeof( CFindTargetFilter ) );
			
			if( target == null )
				return BehaveResult.Failure;
			
			m_seeker.StartPath( transform.position, target.position );
			
			if( !Actor.IsMoving() ) {
				Actor.StartMoving();
			}
			
			m_isRunning = true;
			m_runKind = ERunKind.CHASE;
		}

		return BehaveResult.Success;
	}

	public BehaveResult TickIsRunningAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		return m_isRunning ? BehaveResult.Success : BehaveResult.Failure;
	}

	/// <summary>
	/// Checks in order: run time past m_runMaxTime, an obstacle on m_stopWalkLayer within 4 units
	/// ahead, then the kind's goal, where a chase stops once a player collider is within laser
	/// range and a flee once none is within m_combatArea. Patrol runs end only by time or obstacle.
	/// </summary>
	public BehaveResult TickShouldStopAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		if( m_runTimer > m_runMaxTime ) {
			return BehaveResult.Success;
		}
		if(Physics.Raycast(transform.position, transform.forward, 4.0f, m_stopWalkLayer.value))
		{
			return BehaveResult.Success;
		}

		if( m_runKind == ERunKind.CHASE ) {
			var hits = Physics.OverlapSphere(transform.position, m_skillLaser.GetRange(), CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue());
			
			if( hits.Length > 0 )
				return BehaveResult.Success;
		}

		if( m_runKind == ERunKind.FLEE ) {
			var hits = Physics.OverlapSphere( transform.position, m_combatArea, CGameDirector.GetInstance().GetLayerRepository().GetPlayerLayersValue() );
			
			if( hits.Length == 0 )
				return BehaveResult.Success;
		}
		
		return BehaveResult.Failure;
	}

	public BehaveResult TickStopAction( Tree sender, string stringParameter, float floatParameter, IAgent agent, object data )
	{
		Stop();
		
		return BehaveResult.Success;
	}
	
	/// <summary>
	/// Clears the run, restarts the cooldown and unlocks the semaphore only for the kinds that
	/// locked it, since a chase never does.
	/// </summary>
	private void Stop ()
	{
		m_isRunning = false;
		m_runTimer = m_runCooldown;
		
		if (m_runKind == ERunKind.FLEE || m_runKind == ERunKind.PATROL) {
			m_fleeSemaphore.Unlock();
		}
		
		if( Actor.IsMoving() ) {
			Actor.StopMoving();
		}
	}

	/// <summary>
	/// Releases the semaphore from outside the tree, checking IsFree first; m_isRunning and the
	/// timer stay as they are.
	/// </summary>
	public void StopFleeing()
	{
		if( !m_fleeSemaphore.IsFree() ) {
			m_fleeSemaphore.Unlock();
		}
	}

	public bool IsRunning()
	{
		return m_isRunning;
	}
	
	#region Compiled BT

	/// <summary>
	/// Blueprint handed to the Behave tree: the tree calls these overrides by action name and each
	/// forwards to the owning brain, which holds all the state.
	/// </summary>
	public class CBehavior : BANewBehaveLibrary0_BehaveBluePrint, CBaseAIBrain.IBehaveBluePrint
	{
		protected Tree m_behavior;
		private CPhoenixSmallBrain owner;

		public CBehavior(CPhoenixSmallBrain owner, string treeName)
		{
			this.owner = owner;
			m_behavior = new Tree(treeName, this);
		}
		
		public float GetFrequency()
		{
			return m_behavior.Frequency;
		}
		
		public void UpdateBehaviour()
		{
			m_behavior.Tick();
		}

		/// <summary>
		/// Always picks index 0 for priority selectors.
		/// </summary>
		public override int SelectTopPriority(Tree sender, params int[] IDs ) {
			return 0;
		}

		/// <summary>
		/// Fallback for nodes with no matching override: logs the tree name as a warning and
		/// reports Success.
		/// </summary>
		public override BehaveResult Tick( Tree sender, bool init )
		{
			Debug.LogWarning( "Wrong Name! " + sender.Name );
			return BehaveResult.Success;
		}

		public override void Reset( Tree sender ) {}

		public override BehaveResult TickHasTargetAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickHasTargetAction(sender, stringParameter, floatParameter, agent, data);
		}
		
		public override BehaveResult TickChaseAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickChaseAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickShouldUseLaserAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickShouldUseLaserAction(sender, stringParameter, floatParameter, this, data);
		}

		public override BehaveResult TickShouldRunAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickShouldRunAction(sender, stringParameter, floatParameter, agent, data);
		}



		public override BehaveResult TickUseLaserAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickUseLaserAction(sender, stringParameter, floatParameter, this, data);
		}

		public override BehaveResult TickShouldFleeAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickShouldFleeAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickFleeAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickFleeAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickGetCloserAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickGetCloserAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickIsInSafeRangeAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickIsInSafeRangeAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickPatrolAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickPatrolAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickIsRunningAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickIsRunningAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickShouldStopAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickShouldStopAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override BehaveResult TickStopAction(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
		{
			return owner.TickStopAction(sender, stringParameter, floatParameter, agent, data);
		}
	}

	#endregion
}
