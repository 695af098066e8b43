/*
 * Runs the elephant's three-step melee combo. Each use deploys one step, and a counter together
 * with the time of the last hit decides which step comes next. The first two steps hit living
 * actors within m_radius of a point ahead of the elephant. The final step (counter 0) locks
 * turning, ends the combo and, after m_finalImpactDelaySeconds, hits actors within
 * m_finalAttackRange of the elephant. Locks taken in OnUse and the final step are released in
 * CleanUp on end or interrupt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Basic Brain tool of the mini boss shooting poo at the hippo
/// </summary>
public class CElephantComboAttack : CClockedBrainTool, IRangedTool
{
	/// <summary>
	/// Indexed through RealComboCounter, not by the raw counter, so with these values steps one,
	/// two and final wait 0.15, 0.15 and 0.25 seconds before deploying.
	/// </summary>
	public float[] m_delaySeconds =				{ 0.15f, 0.15f, 0.25f };

	/// <summary>
	/// Same indexing: step one ends 0.3, step two 0.5 and the final step 0.3 seconds after
	/// deploying.
	/// </summary>
	public float[] m_endDelaySeconds =			{ 0.3f, 0.5f, 0.3f };

	public float m_attackTurnSpeed = 5;

	public GameObject m_attackHitInfo;

	public GameObject m_finalAttackHitInfo;

	public float m_radius = 5f;

	public float m_finalAttackRange = 9f;

	public LayerMask m_layers;

	//To allow a maximum of the given number of players to be hited per effect
	public int m_maxTargets;

	public int m_comboFinalAttackMaxTargets;

	public float m_finalImpactDelaySeconds = 0f;

	private Vector3 m_appliedMoveDelta = Vector3.zero;

	private int m_comboCounter = 0;

	public float m_comboTimeLimit;

	private float m_lastComboTime = 0f;

	private IRulesSemaphore m_sem;

	private IRulesSemaphore m_semTurn;

	private CMoveVector m_moveVector;

	private CCriticalComponent.CAsyncOpBundle m_spinBundle;

	private ArrayList m_alreadyHitted = new ArrayList();

	public bool m_debugGizmos;

	public Color m_gizmosColor;

	public override bool CanUse()
	{
		return (base.CanUse() && Actor.CanAnd(ERules.ATTACK));
	}

	void Awake()
	{
		base.Awake();

		m_sem = Actor.GetRules().GetSemaphore(
			ERules.WALK,
			ERules.CAST,
			ERules.GRAB,
			ERules.RIDE,
			ERules.ROLL
		);

		m_semTurn = Actor.GetRules().GetSemaphore(ERules.TURN);
		m_moveVector = Actor.m_motorEngine.AddNewMoveVector();
		// Positive infinity means no combo is running, so the first use starts at step one.
		m_lastComboTime = float.PositiveInfinity;
	}

	protected override void OnUse()
	{
		m_sem.Lock();
		Actor.StopMoving();

		// Outside the combo window the counter restarts at 1; inside it, the counter left by the
		// previous deploy picks the step.
		if (!IsOnCombo) //Start of the combo
			m_comboCounter = 1;

		Actor.m_motorEngine.SetTurningSpeed(m_attackTurnSpeed);
	}

	protected override void OnBegin()
	{
		Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
		m_realDeployDelay = DeployDelay;
	}


	public bool IsOnCombo
	{
		get
		{
			// Example: with a limit of 1, an end delay of 0.5 and a cooldown of 1, a use 2.4
			// seconds after the last hit continues the combo, and a use at 2.6 starts over.
			return m_lastComboTime != float.PositiveInfinity && (Time.time - m_lastComboTime <= m_comboTimeLimit + m_endDelay + m_cooldown);
		}
	}

	private int RealComboCounter
	{
		get
		{
			if (m_delaySeconds.Length > 0)
			{
				// With three delays, counter 1 gives index (1+2)%3 = 0, counter 2 gives index 1,
				// and the final counter 0 gives index 2.
				return m_comboCounter + (m_delaySeconds.Length - 1);
			}
			else
			{
				return 0;
			}
		}
	}

	private float DeployDelay
	{
		get
		{
			return m_delaySeconds.Length > 0 ? m_delaySeconds[RealComboCounter % m_delaySeconds.Length] : 0;
		}
	}

	private float EndDelay
	{
		get
		{
			return m_endDelaySeconds.Length > 0 ? m_endDelaySeconds[RealComboCounter % m_endDelaySeconds.Length] : 0;
		}
	}


	protected override void OnDeploy()
	{
		Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);
		// Read before the counter advances below, so the end delay belongs to the step being
		// deployed.
		m_endDelay = EndDelay;

		if (!isFinalComboAttack)
		{
			IList<CActor> results = Actor.GetFaction().GetAllIHitInRange(GetHitPosition(), m_radius);

			if (m_comboCounter == 1)
				Actor.TriggerEvent(EEvents.HIPPO_START_COMBO);

			foreach (CBaseCmdUnity cmdHolder in m_attackHitInfo.GetComponents<CBaseCmdUnity>())
			{
				CBaseCmd command = cmdHolder.GetCommand(Actor);
				command.Origin = transform.position;

				// Cleared per command holder, so each holder's command can reach up to
				// m_maxTargets actors.
				m_alreadyHitted.Clear();
				foreach (CActor result in results)
				{
					if (m_alreadyHitted.Count >= m_maxTargets)
					{
						break;
					}

					if (!m_alreadyHitted.Contains(result) && !result.IsDead())
					{
						m_alreadyHitted.Add(result);
						result.ExternalExecute(command);
						Actor.TriggerEvent(EEvents.INTERACTION_HIT, result.collider);
					}
				}
			}

			//Combo logic
			m_comboCounter = (m_comboCounter + 1) % m_delaySeconds.Length;
			m_lastComboTime = Time.time;
		}
		else
		{
			// Turning stays locked through the final impact until CleanUp releases it.
			m_semTurn.Lock();
			Actor.TriggerEvent(EEvents.HIPPO_END_COMBO);
			m_lastComboTime = float.PositiveInfinity;

			CallAsync(m_finalImpactDelaySeconds, delegate() {
				ImpactPlayers();
			});
		}
	}

	protected override void OnEnd()
	{
		CleanUp();
	}

	protected override void OnInterrupt()
	{
		CleanUp();
	}

	private void CleanUp()
	{
		m_semTurn.Unlock();
		m_sem.Unlock();
		Actor.m_motorEngine.SetTurningSpeedToDefault();
		Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
	}

	public override void Interrupt()
	{
		// Interrupting drops the combo, so the next use starts again at step one.
		m_comboCounter = 1;
		m_lastComboTime = float.PositiveInfinity;
		if (m_spinBundle != null)
		{
			m_spinBundle.Cancel();
			m_spinBundle = null;
		}

		base.Interrupt();
	}
	
	void Update()
	{
	}

	public Vector3 GetHitPosition()
	{
		return transform.position + transform.forward * m_finalAttackRange;
	}

	#region WTF_I_HAVE_DONE

	public bool isFinalComboAttack
	{
		get { return m_comboCounter == 0;}
	}

	public bool isFirstComboAttack
	{
		get { return m_comboCounter == 1; }
	}

	public bool isSecondComboAttack
	{
		get { return m_comboCounter == 2; }
	}

	public float GetRange()
	{
		return m_finalAttackRange;
	}

	private void ImpactPlayers()
	{
		IFaction actorFaction = Actor.GetFaction();
		foreach (CBaseCmdUnity cmdHolder in m_finalAttackHitInfo.GetComponents<CBaseCmdUnity>())
		{
			CBaseCmd command = cmdHolder.GetCommand(Actor);
			command.Origin = transform.position;

			m_alreadyHitted.Clear();
			IList<CActor> results = actorFaction.GetAllIHitInRange(transform.position, m_finalAttackRange);
			foreach (CActor result in results)
			{
				if (m_alreadyHitted.Count >= m_comboFinalAttackMaxTargets)
				{
					break;
				}

				if (!m_alreadyHitted.Contains(result) && !result.IsDead())
				{
					m_alreadyHitted.Add(result);
					result.ExternalExecute(command);
				}
			}
		}
	}

	#endregion WTF_I_HAVE_DONE

	void OnDrawGizmos()
	{
		if (m_debugGizmos)
			CUnityUtils.DrawCircle(transform.position, transform.forward, 5f, m_finalAttackRange, m_gizmosColor);
	}
}
