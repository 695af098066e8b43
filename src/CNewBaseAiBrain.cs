/*
 * Base for AI brains. On Start, the network owner builds a CBehaviour from the blackboard and path
 * engine, records its faction, calls LocalPreparations and starts the UpdateAi coroutine if
 * Running. UpdateAi ticks at the behaviour's frequency, and queued commands take over from the
 * behaviour tree. The head command gets OnEnter once, then Update on each tick until it is
 * dequeued.
 */
using UnityEngine;
using System.Collections;
using Pathfinding;
using System.Collections.Generic;

public class CNewBaseAiBrain : CActorComponent
{
	#region Behaviour thing

	protected CBehaviour m_behaviour;
	public string m_behaviourName;
	#endregion

	protected CBlackBoard m_bb;

	/// <summary>
	/// Looked up on first use and cached.
	/// </summary>
	protected CBlackBoard Blackboard {
		get {
			if (m_bb == null) {
				m_bb = GetComponent<CBlackBoard>();
			}
			return m_bb;
		}
	}



	#region Wrapper methods

	public void SetForcedTarget(CActor forced)
	{
		// Only a living actor of a faction this one hits becomes the forced target; anything else
		// clears it.
		if (forced != null && !forced.IsDead() && Actor.GetFaction().IHit(forced.GetFaction())) {
			m_behaviour.SetForced(forced);
			Debug.Log("Forcei: " + forced.name);
		}
		else {
			m_behaviour.SetForced(null);
		}
	}


	#endregion

	#region breaking down into behave engine
	protected CPathEngine m_pathEngine;

	void Start() {

		// Only the network owner of the object builds and runs the tree, unless Running already did.
		if (CNetwork.IsMine(this) && m_behaviour == null) {
			Init();

			if (Running) {
				StartCoroutine("UpdateAi");
			}

		}
	}

	void Init() {
		m_pathEngine = GetComponent<CPathEngine>();
		m_behaviour = new CBehaviour(Blackboard, m_pathEngine, m_behaviourName);
		Blackboard.Write(EBlackboardVar.FACTION, Actor.GetFaction() );

		// Runs last so subclasses can rely on the blackboard, path engine and behaviour being set
		// up.
		LocalPreparations();
	}

	[SerializeField] bool m_running = true;
	
	public bool Running {
		get {
			return m_running;
		}

		set {
			bool shouldInit = false;
			bool shouldEnd = false;

			// Only a change of value starts or stops the loop; OnRunningSet is called either way.
			if (!value && m_running) {
				shouldEnd = true;
			}
			else if (value && !m_running) {
				shouldInit = true;
			}


			m_running = value;
			
			if (shouldInit) {
				if (m_behaviour == null) {
					// Init here runs without the ownership check that Start makes.
					Init();
				}

				// Stopping first keeps two loops from running at once.
				StopCoroutine("UpdateAi");
				StartCoroutine("UpdateAi");
			}
			else if (shouldEnd) {
				StopCoroutine("UpdateAi");
			}
			OnRunningSet(m_running);

		}
	}

	/// <summary>
	/// a private update for the behave engine
	/// </summary>
	/// <returns>n/a</returns>
	IEnumerator UpdateAi() {
		// The period is computed once per run: a frequency of 4 gives 0.25 seconds.
		WaitForSeconds w = new WaitForSeconds(1f/m_behaviour.GetFrequency());
		while (Running) {


			yield return w;

			if (m_commandQueue.Count > 0) {
				if (m_enterCommand) {
					m_commandQueue.Peek().OnEnter();
					m_enterCommand = false;
				}
				m_commandQueue.Peek().Update();
			}
			else {
				m_behaviour.Update();
			}
		}
	}
	#endregion

	protected virtual void OnRunningSet(bool value) { }

	#region behave engine wrappers


	public void EnqueueCommand(CAiCommand command) {
		m_commandQueue.Enqueue(command);
	}

	private Queue<CAiCommand> m_commandQueue = new Queue<CAiCommand>();

	/// <summary>
	/// True while the head command has not yet had OnEnter; it is reset whenever the head changes.
	/// </summary>
	private bool m_enterCommand = true;

	public void ClearCommandQueue() {
		m_enterCommand = true;
		m_commandQueue.Clear();
	}

	public void DequeueCommand() {
		m_enterCommand = true;
		if (m_commandQueue.Count > 0) {
			m_commandQueue.Dequeue();
		} 
	}

	public bool GoTo(Vector3 pos, Vector3 sepVector, float scaterDistance) {
		return m_behaviour.GoTo(pos, sepVector, scaterDistance);
	}

	/// <summary>
	/// Called during Init, after the behaviour is created, for stuff.
	/// </summary>
	protected virtual void LocalPreparations(){ }
	#endregion
}
