/*
 * Boss ultimate that hides the treant's mesh, clears nearby walls and axes, then rolls a timed
 * sequence of logs along its forward direction, each log described by a CLogInfo. OnBegin locks
 * turning, movement, cast and attack rules, widens the camera, adds invincibility, and picks
 * m_logInfos on the first use and m_logInfos2 on every later use. OnDeploy moves the treant to
 * m_position, shows it again and starts LogFiring. LogFiring calls Interrupt when it finishes, and
 * OnInterrupt unlocks the rules, restores the camera, removes the status and resets the brain's
 * tools.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// One log in the sequence: the seconds until the next log, its speed, and its weak spot count.
/// </summary>
[Serializable]
public class CLogInfo
{
	public float m_nextLogInterval;
	public float m_logSpeed;
	public int m_logWeekSpotCount;
}

public class CTreantLogUltra : CCooldownSkill2
{
	public Transform m_position;
	public Transform m_spawnPoint;
	public float m_logRange;
	public GameObject m_logPrefab;
	public CLogInfo[] m_logInfos;
	public CLogInfo[] m_logInfos2;

	private CLogInfo[] m_currentLogInfos;
	private IRulesSemaphore m_turnSem;
	/// <summary>
	/// The camera's minimum distance saved in OnBegin and restored in OnInterrupt.
	/// </summary>
	private float m_cameraDist = 25.0f;
	private CBaseStatus m_invStatus;
	/// <summary>
	/// Counts uses of the skill. A value of 1 selects m_logInfos, and any higher value selects
	/// m_logInfos2.
	/// </summary>
	private int m_count = 0;
	
	public override void Start ()
	{
		base.Start ();
		Reset();
		m_turnSem = Actor.GetSemaphore(new ERules[]{ERules.TURN,ERules.WALK,ERules.MOVE,ERules.CAST,ERules.ATTACK});
	}
	protected override void OnBegin ()
	{
		base.OnBegin ();
        CGameEventEngine.StaticTriggerEvent(EGameEvent.BOSS_ULTRA_DEPLOY);
		m_count++;
		GetComponent<CBaseEffectEngine>().VanishMesh(true);
		m_turnSem.Lock();
		CCameraFollow camFollow = Camera.main.GetComponent<CCameraFollow>();
		// Saves the current distance before forcing 35, so that OnInterrupt can restore it.
		m_cameraDist = camFollow.m_minDistance;
		camFollow.ChangeMinMaxDistance(35.0f,35.0f, 0.5f);
		m_invStatus = Actor.AddStatus(new CStatusInvincible(Actor, 1.0f, true));
		// Destroys every CJezzWallActor within 200 units on the OtherPlayerTargets layer.
		Collider[] colliders = Physics.OverlapSphere(transform.position,200,1<<LayerMask.NameToLayer("OtherPlayerTargets"));
		for(int i = 0;i < colliders.Length;i++)
		{
			CJezzWallActor wall = colliders[i].GetComponent<CJezzWallActor>();
			if(wall)
				CNetwork.Destroy(wall.gameObject);
		}
		GetComponent<CTreantAxeArm>().DestroyAll();

		if(m_count == 1)
		{
			m_currentLogInfos = m_logInfos;
		}
		else
		{
			m_currentLogInfos = m_logInfos2;
		}
	}

	protected override void OnDeploy ()
	{
		base.OnDeploy();
		if(m_position)
		{
			transform.position = m_position.position;
			transform.forward = m_position.forward;
		}
		GetComponent<CBaseEffectEngine>().ReapearMesh(true);
		StartCoroutine(LogFiring());
		
	}
	
	protected override void OnInterrupt ()
	{
		base.OnInterrupt ();
		m_turnSem.Unlock();
		CCameraFollow camFollow = Camera.main.GetComponent<CCameraFollow>();
		camFollow.ChangeMinMaxDistance(m_cameraDist,m_cameraDist,0.5f);
		Actor.RemoveThisStatusOnly(m_invStatus);
		GetComponent<CTreantBrain>().ResetAllTools();
	}

	private IEnumerator LogFiring()
	{
		for (int i = 0; i < m_currentLogInfos.Length; i++)
		{
			GameObject log = CNetwork.Instantiate(m_logPrefab, m_spawnPoint.transform.position, Quaternion.LookRotation(transform.forward)) as GameObject;
			// Sets the height to 0.7 whatever the spawn point's height is.
			log.transform.position = new Vector3(log.transform.position.x, 0.7f, log.transform.position.z);
			log.GetComponentInChildren<CCommandHolder>().SetCommandSource(Actor);
			// The count is held as a float, so halving it for a hero bot does not truncate, and
			// CeilToInt then rounds up: 5 becomes 2.5, then 3.
			float weakSpotCount = m_currentLogInfos[i].m_logWeekSpotCount;
			if(CGameController.GetInstance().HasHeroBot())
			{
				weakSpotCount /= 2;
			}
			log.GetComponent<CTreantLogActor>().SetWeakSpotsCount(Mathf.CeilToInt(weakSpotCount));
            Actor.TriggerEvent(EEvents.ON_ULTRA_LOG_SPAWN);
            // Each log waits one second before it activates and moves. That second is subtracted
            // from the next wait, so spawns stay m_nextLogInterval apart.
            yield return new WaitForSeconds(1.0f);
            log.GetComponent<CTreantLogActor>().Activate();
            CStraightLineMovement slm = log.GetComponent<CStraightLineMovement>();
			if(slm)
			{
                slm.enabled = true;
				slm.SetSpeedAndDistance(m_currentLogInfos[i].m_logSpeed, m_logRange);
			}
			
			yield return new WaitForSeconds(m_currentLogInfos[i].m_nextLogInterval - 1.0f);
		}
		// Four seconds after the last log, Interrupt is called to end the skill.
		yield return new WaitForSeconds(4.0f);
		Interrupt();
    }
}
