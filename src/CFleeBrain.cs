/*
 * Runs a brawler that breaks off to flee for a fixed time, either when it is hit or when the
 * transform read from the blackboard under CFleeFromFilter comes within m_fleeDistance. It then
 * waits out a cooldown before it can flee again. Flee state lives in m_shouldRun plus the times of
 * the last flee start and end. While that flag is set, the ATTACK rule answers NO and each tree
 * tick interrupts the basic attack. The nested CBehavior is the behave tree blueprint and forwards
 * each action tick to this brain.
 */
using UnityEngine;
using Behave.Runtime;
using Pathfinding;

public partial class CFleeBrain : CBasicBrawlerBrain {
	#region public things

	public bool IsfleeCool() {
		// Both gaps must pass: with a cooldown of 5 and a flee time of 3.5, a flee started at 10
		// and ended at 13.5 allows the next one only after 18.5.
		return UnityEngine.Time.time - m_lastFleeEnd > m_fleeColdown && UnityEngine.Time.time - m_lastFlee > m_fleeTime;
	}
	public void BeginFlee() {
		m_shouldRun = true;
		m_lastFlee = UnityEngine.Time.time;
	}
	public void StopFlee() {
		FillAgression();
		m_shouldRun = false;
		m_lastFleeEnd = UnityEngine.Time.time;
	}
	/// <summary>
	/// Registered as the ATTACK rule in Start; the rule argument is ignored.
	/// </summary>
	public ERulesReturn CanAttack(ERules rule) {
		return m_shouldRun ? ERulesReturn.NO : ERulesReturn.YES;
	}

	#endregion


	#region override things

	public override void Start() {
		base.Start();
		// Seeding the times one full flee time and one cooldown into the past keeps the first flee
		// from being held back.
		m_lastFlee = -m_fleeTime;
		m_lastFleeEnd = -m_fleeColdown;
		Actor.RegisterCallback(EEvents.ON_NORMAL_HIT, OnHitted);

		Actor.AddRule(ERules.ATTACK, CanAttack);
		
	}

	public override CBaseAIBrain.IBehaveBluePrint GetBehaveBlueprint() {
		return new CBehavior(this, m_behaviourName);
	}

	#endregion


	#region events

	/// <summary>
	/// Runs on each tree tick. A flee in progress ends once m_fleeTime has passed, and movement
	/// stops. Otherwise a new flee starts when the threat is close and the cooldown is over.
	/// Success means the brain is fleeing, so the tick that ends a flee returns Failure.
	/// </summary>
	public Behave.Runtime.BehaveResult TickShouldFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
		Transform fleeFrom = Actor.GetFromBlackboard<Transform>(typeof(CFleeFromFilter));
		if (m_shouldRun) {
			if(Time.time - m_lastFlee > m_fleeTime){
				StopFlee();
				if(Actor.IsMoving()){
					Actor.StopMoving();
				}
			}
			// The attack is interrupted even on the tick that ends the flee.
			m_basicAttack.Interrupt();
			
		}
		else if ((fleeFrom != null) && (Vector3.Distance(transform.position, fleeFrom.position) < m_fleeDistance) && IsfleeCool()) {
			m_basicAttack.Interrupt();
			// When walking is forbidden no flee starts, but the attack has already been
			// interrupted.
			if (!Actor.CanAnd(ERules.WALK)) {
				return BehaveResult.Failure; //Nop
			}
			
			BeginFlee();
			if(!Actor.IsMoving()){
					Actor.StartMoving();
				}
		}

		return m_shouldRun ? BehaveResult.Success : BehaveResult.Failure;
	}

	public Behave.Runtime.BehaveResult TickFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
		return CAllBehaviours.FleeAction(sender, stringParameter, floatParameter, this, data, m_avoidedLayers);
	}

	/// <summary>
	/// A hit only sets the flee flag and its start time; unlike the proximity path it neither
	/// checks WALK nor starts moving. It does nothing while the component is disabled or already
	/// fleeing.
	/// </summary>
	public void OnHitted(EEvents id, object data) {
		if (!enabled) {
			return;
		}
		if (!m_shouldRun && IsfleeCool()) {
			BeginFlee();
		}
	}

	#endregion


	#region variables

	public LayerMask m_avoidedLayers;
	private bool m_shouldRun = false;
	/// <summary>
	/// Seconds after a flee ends before another may begin; m_fleeTime is how long a flee lasts, and
	/// both are measured against Time.time.
	/// </summary>
	public float m_fleeColdown = 5.0f;
	public float m_fleeDistance = 4.0f;

	public float m_fleeTime = 3.5f;
	private float m_lastFlee = 0f;
	private float m_lastFleeEnd = 0f;

	#endregion



	#region behave ai things
	public partial class CBehavior : BANewBehaveLibrary0_BehaveBluePrint
		,CBaseAIBrain.IBehaveBluePrint
	{

		#region CBaseAIBrain.IBehaveBluePrint implementation

		protected Behave.Runtime.Tree m_behavior;

		public float GetFrequency() {
			return m_behavior.Frequency;
		}

		public void UpdateBehaviour() {
			m_behavior.Tick();
		}
		#endregion

		private CFleeBrain owner;

		/// <summary>
		/// Builds the named tree with this blueprint as its target, so the tree's action ticks land
		/// in the overrides below, each forwarding to owner.
		/// </summary>
		public CBehavior(CFleeBrain owner, string treeName) {
			this.owner = owner;
			m_behavior = new Behave.Runtime.Tree(treeName, this);
		}


		/// <summary>
		/// Fallback for ticks with no matching action: logs the tree name and reports Success.
		/// </summary>
		public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.Tree sender, bool init) {
			Debug.LogWarning("Wrong Name! " + sender.Name);
			return Behave.Runtime.BehaveResult.Success;
		}

		/// <summary>
		/// Always picks the first listed ID.
		/// </summary>
		public override int SelectTopPriority(Behave.Runtime.Tree sender, params int[] IDs) {
			return IDs[0];
		}

		public override void Reset(Behave.Runtime.Tree sender) {
		}

		public override Behave.Runtime.BehaveResult TickHasTargetAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickHasTargetAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override Behave.Runtime.BehaveResult TickInAttackRangeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickInAttackRangeAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override Behave.Runtime.BehaveResult TickAttackAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickAttackAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override Behave.Runtime.BehaveResult TickChaseAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickChaseAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override Behave.Runtime.BehaveResult TickShouldFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickShouldFleeAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override Behave.Runtime.BehaveResult TickFleeAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickFleeAction(sender, stringParameter, floatParameter, agent, data);
		}

		public override Behave.Runtime.BehaveResult TickRestAction(Behave.Runtime.Tree sender, string stringParameter, float floatParameter, Behave.Runtime.IAgent agent, object data) {
			return owner.TickRestAction(sender, stringParameter, floatParameter, agent, data);
		}
	}
	#endregion
	
}
