/*
 * Drives an enemy actor through a Behave behaviour tree. The nested CBehavior blueprint builds the
 * tree and forwards each tree action to the matching Tick*Action method here, and those methods
 * read the current target from the actor's blackboard to decide whether to attack, chase or rest.
 * Movement goes through the Seeker: GoTo and TickChaseAction request a new path on every call,
 * PathComplete and PathError set m_path and m_isPathValid, and the same calls then follow the
 * stored path with CAllBehaviours.FollowPath. Resting alternates taunts and short patrol walks,
 * and m_lastRestAction with m_restActionCooldown limits how often either starts.
 */
#pragma warning disable 0162
using System;
using UnityEngine;
using Pathfinding;
using Behave.Runtime;

[RequireComponent (typeof(CActor))]
[RequireComponent (typeof(Seeker))]
public partial class CBasicBrawlerBrain : CBaseAIBrain  {

	#region Unity Editor

	/// <summary>
	/// Distance to the target beyond which TickChaseAction aims at an offset point instead of the
	/// target itself; left at 0, every chase outside attack range is offset.
	/// </summary>
	public float m_scatteredDistance;
	/// <summary>
	/// How far ahead of the actor Patrol places each wander target before projecting it onto the
	/// floor.
	/// </summary>
	public float m_patrolPathLength = 10f;
	/// <summary>
	/// Seconds that must pass after the last rest action before Taunt or Patrol starts a new one.
	/// </summary>
	public float m_restActionCooldown = 10f;
	/// <summary>
	/// Patrol draws a value in plus or minus this angle and halves it, so 45 keeps headings within
	/// 22.5 degrees either side of forward.
	/// </summary>
	public float m_patrolAngle = 45f;
	/// <summary>
	/// Chance per TickRestAction call, while standing still, of trying a taunt instead of
	/// patrolling.
	/// </summary>
	public float m_tauntChance = 0.3f;
	/// <summary>
	/// Must end up non-null and implement IRangedTool, because the range checks cast it to
	/// IRangedTool to call GetRange.
	/// </summary>
	public CBaseBrainTool m_basicAttack;
	
	#endregion
	
	protected Seeker m_seeker;
	/// <summary>
	/// Waypoints of the last path given to PathComplete; starts empty so there are no nodes to
	/// follow before any result.
	/// </summary>
	protected Vector3[] m_path = new Vector3[0];
	/// <summary>
	/// Set by PathComplete, cleared by PathError and by TickChaseAction when it stops; GoTo and
	/// TickChaseAction follow m_path only while it is true.
	/// </summary>
	protected bool m_isPathValid;
	/// <summary>
	/// Index of the next waypoint, reset to 0 for each new path and passed by ref to FollowPath so
	/// it can move forward.
	/// </summary>
	protected int m_currentPathNode;

	protected float m_lastRestAction;
	protected float m_lastAttackTime;
	/// <summary>
	/// Position at the previous GoTo step, compared with the current one to tell whether the actor
	/// moved.
	/// </summary>
	protected Vector3 m_lastPos;
	/// <summary>
	/// Current patrol destination; Vector3.zero means no destination was found.
	/// </summary>
	private Vector3 m_wanderTarget;
	/// <summary>
	/// Number of GoTo steps in a row in which the actor moved no more than 0.001 units.
	/// </summary>
	private int m_errorCount;

	/// <summary>
	/// True between Taunt and TauntEnd; while it is set, TickRestAction does not patrol.
	/// </summary>
	private bool m_tauting;
	private GameObject m_tauntFeedBack;
	
	private CRideActor m_rideActor;
	
	protected void Awake() {
		m_seeker = GetComponent<Seeker>();
		m_lastAttackTime = float.NegativeInfinity;
		m_lastPos = transform.position;
		// Starting at minus the wake time means the first cooldown check measures Time.time plus
		// that time: waking at 4 s with a 10 s cooldown allows the first rest action once
		// Time.time passes 6 s.
		m_lastRestAction = -Time.time;
		// Without an assigned attack, takes the first CBaseBrainTool on this object and replaces
		// it with the first one that implements IRangedTool. With tools melee, rangedA and rangedB
		// it picks rangedA; with no ranged tool it keeps the first.
		if(m_basicAttack == null) {
			Debug.LogWarning("Tentando achar automáticamente o ataque, isso não é saúdavel!");
			CBaseBrainTool[] brainTools = GetComponents<CBaseBrainTool>();
			if(brainTools.Length > 0) {
				m_basicAttack = brainTools[0];
				for(int i = 0; i < brainTools.Length; ++i) {
					if(brainTools[i] is IRangedTool) {
						m_basicAttack = brainTools[i];
						break;
					}
				}
			}
		}
		if( !(m_basicAttack is IRangedTool) && m_basicAttack != null) {
			Debug.LogWarning(m_basicAttack.GetType() + " does not implements IRangedTool!!!");
		}
	}
	
	/// <summary>
	/// Requests a fresh path to point on every call. The Seeker's result arrives later through
	/// PathComplete or PathError, so the step below follows whichever path was stored before, which
	/// may still lead to an earlier destination.
	/// </summary>
	protected void GoTo(Vector3 point) {		
		m_seeker.StartPath(transform.position, point);
		if(m_isPathValid) {		
			CAllBehaviours.FollowPath(this, m_path, ref m_isPathValid, ref m_currentPathNode);
			// Stuck detection: from the third stalled call in a row, each further call with
			// movement of 0.001 units or less turns the actor by a random amount about the up
			// axis. Any real movement resets the count.
			if(Vector3.Distance(m_lastPos, transform.position) <= 0.001f) {
				++m_errorCount;
				if(m_errorCount >= 3) {
					transform.RotateAround(Vector3.up, UnityEngine.Random.value * 360);
				}
			} else {
				m_errorCount = 0;
			}
			m_lastPos = transform.position;
		} else {
			// With no usable path, the actor stops moving and turning.
			if(Actor.IsMoving()) {
				Actor.StopMoving();
				Actor.StopTurning();
			}
		}
	}
	
	/// <summary>
	/// Creates the blueprint whose tree, named by m_behaviourName, calls back into this brain's
	/// Tick*Action methods.
	/// </summary>
	public override CBaseAIBrain.IBehaveBluePrint GetBehaveBlueprint() {
		return new CBehavior(this, m_behaviourName);
	}

	/// <summary>
	/// Tree condition: succeeds while the blackboard holds a target under the CFindTargetFilter
	/// key. When the target is gone it interrupts the basic attack, so an attack already under way
	/// does not continue.
	/// </summary>
	public virtual BehaveResult TickHasTargetAction(Tree sender, string stringParameter
		, float floatParameter, IAgent agent, System.Object data)
	{
		Transform target = Actor.GetFromBlackboard<Transform>( typeof(CFindTargetFilter) );
		if(target != null) {
			return BehaveResult.Success;
		} else  {
			// Unity's object test is false both for null and for destroyed tools.
			if(m_basicAttack) {
				m_basicAttack.Interrupt();
			}
			return BehaveResult.Failure;
		}
	}

	/// <summary>
	/// Succeeds when the straight-line distance to the target is within the attack's range: with
	/// range 3, a distance of 2.5 succeeds and 3.1 fails. Height differences count toward the
	/// distance.
	/// </summary>
	public virtual BehaveResult TickInAttackRangeAction(Tree sender, string stringParameter
		, float floatParameter, IAgent agent, System.Object data)
	{
		Transform target = Actor.GetFromBlackboard<Transform>( typeof(CFindTargetFilter) );
		if(target != null && Vector3.Distance(transform.position, target.position)
			<= ((IRangedTool)m_basicAttack).GetRange())
		{
			return BehaveResult.Success;
		} else  {
			return BehaveResult.Failure;
		}
	}
	
	public virtual BehaveResult TickAttackAction(Tree sender, string stringParameter
		, float floatParameter, IAgent agent, System.Object data)
	{
		if(IsResting()) {
			return BehaveResult.Failure;
		}
		// salva regra, precisamos gasta-la ja que nem sempre o ataque
		// pode ser executado, então fato, precisa-se gasta-la.
		bool rule = SpendAggression(m_attackAggressionCost);
		if(!rule) {
			return BehaveResult.Failure;
		}
		Transform target = Actor.GetFromBlackboard<Transform>( typeof(CFindTargetFilter) );
		// A target without a collider is treated as one that cannot be attacked.
		if(target == null || target.collider == null) {
			return BehaveResult.Failure;
		}
		if(!m_basicAttack.CanUse()) {
			return BehaveResult.Failure;
		}
		if(Actor.CanAnd(ERules.ATTACK)) {
			// se o alvo está no alcance da arma
			if(Vector3.Distance(transform.position, target.position)
				<= ((IRangedTool)m_basicAttack).GetRange())
			{
				// The direction is normalized before its vertical part is dropped, so the turn
				// uses only the horizontal heading toward the target.
				Vector3 dir = (target.position - transform.position).normalized;
				dir.y = 0;
				if(Actor.CanAnd(ERules.TURN)) {
					Actor.InstantTurnTo(dir);
				}
				// Stops walking so the attack is used in place, but only while walking is
				// currently allowed.
				if(Actor.CanAnd(ERules.WALK)) {
					Actor.StopMoving();
				}
				m_basicAttack.Use();
				return BehaveResult.Success;
			}
		} else {
			// When attacking is not allowed, any attack already under way is interrupted too.
			m_basicAttack.Interrupt();
			return BehaveResult.Failure;
		}
		// Reached only when attacking is allowed but the target is out of range.
		return BehaveResult.Failure;
	}
	
	/// <summary>
	/// Returns Failure only when walking is not allowed. Every other outcome, including no target,
	/// being in range or having no path, reports Success.
	/// </summary>
	public virtual BehaveResult TickChaseAction(Tree sender, string stringParameter
		, float floatParameter, IAgent agent, System.Object data)
	{
		if(!Actor.CanAnd(ERules.WALK)) {
			return BehaveResult.Failure;
		}
		Transform target = Actor.GetFromBlackboard<Transform>( typeof(CFindTargetFilter) );
		Vector3 separationFactor = Actor.GetFromBlackboard<Vector3>( typeof(CSeparationFilter) );
		if(target == null) {
			if(Actor.IsMoving()) {
				Actor.StopMoving();
				Actor.StopTurning();
				m_isPathValid = false;
			}
			return BehaveResult.Success;
		}
		
		if(Vector3.Distance(target.position, transform.position)
			<= ((IRangedTool)m_basicAttack).GetRange())
		{
			if(Actor.IsMoving()) {
				Actor.StopMoving();
				Actor.StopTurning();
				m_isPathValid = false;
			}
			return BehaveResult.Success;
		}
		
		Vector3 targetPosition = target.position;
		// Far targets are approached at target.position plus 16 times the separation vector, so a
		// separation of (0.5, 0, 0) aims 8 units to the +x side. Within m_scatteredDistance the
		// target position itself is used.
		if(Vector3.Distance(transform.position, target.position) > m_scatteredDistance) {
			targetPosition = target.position + (separationFactor * 16f);
		}
		
		// As in GoTo, a new path is requested each tick while the path stored earlier is followed.
		m_seeker.StartPath(transform.position, targetPosition);
		if(m_isPathValid) {
			CAllBehaviours.FollowPath(this, m_path, ref m_isPathValid, ref m_currentPathNode);
		} else {
			if(Actor.IsMoving()) {
				Actor.StopMoving();
				Actor.StopTurning();
			}
			return BehaveResult.Success;
		}
			
		// Movement is restarted after a path step in case it was stopped earlier.
		if(!Actor.IsMoving()) {
			Actor.StartMoving();
		}			
		return BehaveResult.Success;		
	}
	
	/// <summary>
	/// Fails when aggression is not in use. Otherwise it attempts a taunt with probability
	/// m_tauntChance, and only while standing still; if it does not, it patrols unless a taunt is
	/// still showing, and it reports Success.
	/// </summary>
	public BehaveResult TickRestAction(Tree sender, string stringParameter
		, float floatParameter, IAgent agent, System.Object data)
	{
		if(!m_useAggression) {
			return BehaveResult.Failure;
		}
		
		// Taunt does nothing until the cooldown has passed, so a roll that picks it can leave the
		// actor idle for that tick.
		if(UnityEngine.Random.value < m_tauntChance && !Actor.IsMoving()) {
			Taunt();
		} else if(!m_tauting) {
			Patrol();
		}
		
		return BehaveResult.Success;
	}
	
	/// <summary>
	/// Shows a sphere with no collider and no shadows, placed 2 units above the upper corner of
	/// this object's collider bounds. The sphere is parented to the actor so it follows it, and
	/// TauntEnd is scheduled by name 1.5 seconds later.
	/// </summary>
	private void Taunt() {
		float tauntTimer = Time.time - m_lastRestAction;
		if(tauntTimer > m_restActionCooldown) {
			m_tauntFeedBack = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			m_tauntFeedBack.collider.enabled = false;
			m_tauntFeedBack.renderer.castShadows = false;
			m_tauntFeedBack.transform.parent = transform;
			m_tauntFeedBack.transform.position = collider.bounds.max + Vector3.up * 2;
			m_tauting = true;
			Invoke("TauntEnd", 1.5f);
			// The timer is reset here and again in TauntEnd, so the next rest action waits a full
			// cooldown after the sphere disappears.
			m_lastRestAction = Time.time;
		}
	}
	
	/// <summary>
	/// Called through Invoke by its string name, so renaming it stops the taunt from ever ending.
	/// </summary>
	private void TauntEnd() {
		m_tauting = false;
		Destroy(m_tauntFeedBack);
		m_lastRestAction = Time.time;
	}
	
	private void Patrol() {				
		// controla a taxa de movimentos do bixo...
		float patrolTimer = Time.time - m_lastRestAction;
		if(patrolTimer > m_restActionCooldown) {
			// enquanto o timer estiver carregando, fica patrulhando,
			// caso o timer esteja carregado e o bixo 
			// não esteja se movimentando, descobre uma direção para andar
			for(int j = 0; j < 10; ++j) {
				float angle = UnityEngine.Random.Range(-m_patrolAngle,m_patrolAngle)/2;
				Vector3 dir = Quaternion.Euler(0, angle, 0) * transform.forward;
				Vector3 wanderTarget = transform.position + (dir * (m_patrolPathLength));
				wanderTarget = CUnityUtils.ProjectOnFloor(wanderTarget);
				// Tentativa de corrigir o bug da coruja sem fim no meio da floresta
				// Essencialmente o bixo tenta achar um lugar onde o raio bate no chão
				// caso isso não aconteça, ele da um break no loop.
				if(wanderTarget != Vector3.zero) {
					m_wanderTarget = wanderTarget;
					break;
				} else {
					// If this was the tenth failed try, m_wanderTarget stays zero and the code
					// below stops the actor.
					m_wanderTarget = Vector3.zero;
				}
			}
		}
		if(m_wanderTarget != Vector3.zero) { // nem sempre rola
			// Within 2.75 units the destination counts as reached.
			if(Vector3.Distance(transform.position, m_wanderTarget) < 2.75f) {
				if(Actor.IsMoving()) { // Para o bixo, caso ele alcance o destino 
					Actor.StopMoving();
				}
			} else {
				// Anda livremente
				GoTo(m_wanderTarget);
				// Refreshing the timer on every walking tick keeps a new target from being picked
				// while the actor is still on its way. The cooldown only starts counting once GoTo
				// is no longer called.
				m_lastRestAction = Time.time;
			}
		} else {
			if(Actor.IsMoving()) {
				Actor.StopMoving();
			}
		}
		// Olha pro target
		if(!Actor.IsMoving()) {
			Transform target = Actor.GetFromBlackboard<Transform>( typeof(CFindTargetFilter) );
			if(target != null) {
				Vector3 dir = target.position - transform.position;
				dir.y = 0;
				Actor.TurnTo(dir);
			}
		}
	}

	/// <summary>
	/// Stores a delivered path and restarts following at node 0; each new result replaces the
	/// previous path.
	/// </summary>
	public void PathComplete(Vector3[] path) {
		m_isPathValid = true;
		m_path = path;
		m_currentPathNode = 0;
	}
	
	/// <summary>
	/// Marks the stored path as unusable, so GoTo and TickChaseAction stop the actor until a later
	/// PathComplete.
	/// </summary>
	private void PathError() {
		Debug.Log("Deu merda no path");
		m_isPathValid = false;
	}
	
	public partial class CBehavior : BANewBehaveLibrary0_BehaveBluePrint, CBaseAIBrain.IBehaveBluePrint {
		
		/// <summary>
		/// Tree built in the constructor with this blueprint as its handler. GetFrequency and
		/// UpdateBehaviour expose its frequency and a single tick, and each Tick*Action override
		/// passes its arguments unchanged to owner.
		/// </summary>
		protected Behave.Runtime.Tree m_behavior;
		private CBasicBrawlerBrain owner;
		
		public CBehavior(CBasicBrawlerBrain owner, string treeName) {
			this.owner = owner;
			m_behavior = new Behave.Runtime.Tree(treeName, this);
		}
		
		public float GetFrequency() { return m_behavior.Frequency; }
		public void UpdateBehaviour() { m_behavior.Tick(); }
		
		/// <summary>
		/// Generic tick handler: logs the sender tree's name as a warning and reports Success.
		/// </summary>
		public override BehaveResult Tick(Behave.Runtime.Tree sender, bool init) {
			Debug.LogWarning("Wrong Name! " + sender.Name);
			return BehaveResult.Success;
		}
		/// <summary>
		/// Always chooses the first ID given; an empty IDs array throws IndexOutOfRangeException.
		/// </summary>
		public override int SelectTopPriority(Behave.Runtime.Tree sender, params int[] IDs) {
			return IDs[0];
		}
		public override void Reset(Behave.Runtime.Tree sender) {
		}		
		
		// Rule
		public override BehaveResult TickHasTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, IAgent agent, System.Object data) {
			return owner.TickHasTargetAction(sender, stringParameter, floatParameter, agent, data);
		}
		// Rule
		public override BehaveResult TickInAttackRangeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, IAgent agent, System.Object data) {			
			return owner.TickInAttackRangeAction(sender, stringParameter, floatParameter, agent, data);
		}
		// Rule
		public override BehaveResult TickAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, IAgent agent, System.Object data) {			
			return owner.TickAttackAction(sender, stringParameter, floatParameter, agent, data);
		}		
		// Rule
		public override BehaveResult TickChaseAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, IAgent agent, System.Object data) {
			return owner.TickChaseAction(sender, stringParameter, floatParameter, agent, data);		
		}
		// Rule
		public override BehaveResult TickRestAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, IAgent agent, System.Object data) {
			return owner.TickRestAction(sender, stringParameter, floatParameter, agent, data);
		}
	}
}
