/*
 * Sweeps a pair of floor lasers forward from the owl's eyes. Start hides every laser object, takes
 * the turn semaphore, and registers a callback that hides the targets when life reaches zero.
 * OnBegin faces the mouse and locks turning. OnDeploy, through CallAll, shows the lasers, places
 * the targets and the interaction target m_startDistance ahead, and sets m_isLaser, after which
 * Update moves them forward across m_laserRange over m_endDelay. EndLaser hides everything, frees
 * the turn lock if it is held, and raises ON_INTERRUPT_COOLDOWN_SKILL. CSkillSmallPhoenixMorph
 * reads m_laserCount.
 */
using ActorMouseHelper;
using UnityEngine;

public class CSkillOwlLaser : CCooldownSkill2, IRangedTool
{
	public GameObject[] m_lasers;

	public GameObject[] m_laserTargets;

	public GameObject m_laserInteractionArea;

	public GameObject m_laserInteractionTarget;

	public GameObject m_aimEyes;

	public float m_laserRange;

	public float m_interLaserDistance;

	public float m_startDistance;

	private int m_laserCount;

	private bool m_isLaser;

	private IRulesSemaphore m_turnLock;

	public override void Start()
	{
		base.Start();
		for (int i = 0; i < m_lasers.Length; i++)
		{
			m_lasers[i].active = false;
		}
		for (int j = 0; j < m_laserTargets.Length; j++)
		{
			m_laserTargets[j].SetActiveRecursively(false);
		}
		m_laserInteractionArea.active = false;
		m_laserInteractionTarget.active = false;
		m_turnLock = Actor.GetRules().GetSemaphore(ERules.TURN);
		Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, delegate
		{
			for (int k = 0; k < m_laserTargets.Length; k++)
			{
				CUnityUtils.ClearParticles(m_laserTargets[k]);
				m_laserTargets[k].SetActiveRecursively(false);
			}
		});
	}

	private void Update()
	{
		if (m_isLaser)
		{
			for (int i = 0; i < m_laserTargets.Length; i++)
			{
				// Speed is m_laserRange / m_endDelay, scaled by frame time. For example, 30 units
				// over 1.5 s moves at 20 units/s.
				m_laserTargets[i].transform.position += m_laserTargets[i].transform.forward * m_laserRange / m_endDelay * Time.deltaTime;
			}
			m_laserInteractionTarget.transform.position += m_laserInteractionTarget.transform.forward * m_laserRange / m_endDelay * Time.deltaTime;
		}
	}

	protected override void OnBegin()
	{
		base.OnBegin();
		this.InstantTurnToMouse();
		m_turnLock.Lock();
	}

	[CriticalDelegate]
	protected override void OnDeploy()
	{
		CallAll(delegate
		{
			m_laserInteractionArea.active = true;
			m_laserInteractionTarget.active = true;
			m_laserInteractionTarget.transform.position = base.transform.position + base.transform.forward * m_startDistance;
			m_laserInteractionArea.GetComponent<CTargetScaleInterpolate>().RPC_SetTargets(m_aimEyes.transform, m_laserInteractionTarget.transform);
			// Resets the collision component's hit record for the new sweep.
			m_laserInteractionArea.GetComponent<CInteractOnCollison>().ClearHitted();
			for (int i = 0; i < m_lasers.Length; i++)
			{
				m_lasers[i].active = true;
			}
			for (int j = 0; j < m_laserTargets.Length; j++)
			{
				m_laserTargets[j].SetActiveRecursively(true);
				CUnityUtils.ClearParticles(m_laserTargets[j]);
				CUnityUtils.PlayParticleSystems(m_laserTargets[j]);
			}
			// Exactly two targets are placed, m_interLaserDistance left and right of the eyes and
			// projected onto the floor. Any other count leaves them unmoved and only logs.
			if (m_laserTargets.Length == 2)
			{
				m_laserTargets[0].transform.position = CUnityUtils.ProjectOnFloor(m_aimEyes.transform.position - base.transform.right * m_interLaserDistance + base.transform.forward * m_startDistance);
				m_laserTargets[1].transform.position = CUnityUtils.ProjectOnFloor(m_aimEyes.transform.position + base.transform.right * m_interLaserDistance + base.transform.forward * m_startDistance);
			}
			else
			{
				Debug.Log("Set Laser Targets!");
			}
			m_laserCount++;
			m_isLaser = true;
		});
	}

	protected override void OnEnd()
	{
		// OnEnd hides the laser before the base end runs, while OnInterrupt runs the base first.
		EndLaser();
		base.OnEnd();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		EndLaser();
	}

	[CriticalDelegate]
	private void EndLaser()
	{
		CallAll(delegate
		{
			for (int i = 0; i < m_lasers.Length; i++)
			{
				m_lasers[i].active = false;
			}
			for (int j = 0; j < m_laserTargets.Length; j++)
			{
				m_laserTargets[j].SetActiveRecursively(false);
			}
			m_laserInteractionArea.active = false;
			m_laserInteractionTarget.active = false;
			m_isLaser = false;
		});
		// Unlocks only when the semaphore is held, so a call with no lock taken leaves it
		// unchanged.
		if (!m_turnLock.IsFree())
		{
			m_turnLock.Unlock();
		}
		Actor.TriggerEvent(EEvents.ON_INTERRUPT_COOLDOWN_SKILL);
	}

	public int GetLaserCount()
	{
		return m_laserCount;
	}

	public float GetRange()
	{
		return m_laserRange;
	}
}
