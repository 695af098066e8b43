using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Brain tool to attack with mines in the air
/// </summary>
public class CElephantFlyingRangedAttack : CClockedBrainTool, ICriticalTool, INeedTarget
{
	/// <summary>
	/// Speed for the result projectile
	/// </summary>
	public float m_speed = 30;

	/// <summary>
	/// To create the projectile
	/// </summary>
	public GameObject m_projectile;

	/// <summary>
	/// To locate the spawn point
	/// </summary>
	public GameObject m_spawnPoint;

	/// <summary>
	/// Command holder.
	/// </summary>
	public GameObject m_commandHolder;

	protected IRulesSemaphore m_skillLockSem;
	
	private bool m_nextCritical = false;

	private float m_delayBuffer;

	/// <summary>
	/// Target position that the result projectile will go thru
	/// </summary>
	private Vector3 m_targetPos;

	protected override void Awake()
	{
		base.Awake();
		m_skillLockSem = Actor.GetRules().GetSemaphore(ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.INTERACT, ERules.RIDE, ERules.ROLL, ERules.THROW);
		m_delayBuffer = m_endDelay;
	}

	protected override void OnBegin()
	{
		Actor.TriggerEvent(EEvents.ON_START_ATTACKING, this);
		m_skillLockSem.LockIfFree();
	}


	/// <summary>
	/// Returns the point where the result projectile will start.
	/// </summary>
	public Vector3 GetProjectileSpawnPoint()
	{
		// Without a spawn object, projectiles start 1 unit up and 1.2 units ahead of the actor.
		if (m_spawnPoint == null)
			return transform.position + transform.rotation * new Vector3(0f, 1f, 1.2f);
		else
			return m_spawnPoint.transform.position;
	}

	/// <summary>
	/// Returns the direction where the result projectile will be thrown.
	/// </summary>
	public virtual Quaternion GetProjectileDirection(Vector3 spawnPoint)
	{
		return Quaternion.LookRotation((m_targetPos - spawnPoint).normalized);
	}

	public virtual float GetAttackRange(Vector3 spawnPoint)
	{
		return Vector3.Distance(spawnPoint, m_targetPos);
	}
	
	protected override void OnDeploy()
	{
		// With no projectile prefab nothing spawns and no deploy event fires.
		if (!m_projectile)
			return;

		GameObject instance;

		//Create the result of the attack
		Vector3 spawnPoint = GetProjectileSpawnPoint();
		Quaternion direction = GetProjectileDirection(spawnPoint);
		// Spawned through the network so every client gets the projectile.
		instance = (GameObject)CNetwork.Instantiate(m_projectile, spawnPoint, direction);

		//Command adding. From the different command holder to the instanced entity
		List<CBaseCmd> commands = new List<CBaseCmd>();
		// Commands are built per deploy so each projectile carries its own instances, with the
		// boss as source.
		if (m_commandHolder)
		{
			CBaseCmdUnity[] holder = m_commandHolder.GetComponents<CBaseCmdUnity>();

			foreach (CBaseCmdUnity i in holder)
			{
				CBaseCmd cmd = i.GetCommand(Actor);
				commands.Add(cmd);
			}

			CCommandHolder commandHolder = instance.GetComponent<CCommandHolder>();

			if (commandHolder)
			{
				commandHolder.AddCommands(commands);
				commandHolder.SetCommandSource(Actor);
			}
		}

		//Update behaviour
		CStraightLineMovement info = instance.GetComponent<CStraightLineMovement>();
		if (info)
		{
			// Sets travel distance so the projectile stops at the target, or at the ground for the
			// subclasses that drop straight down.
			info.SetSpeedAndDistance(m_speed, GetAttackRange(spawnPoint));
		}

		Actor.TriggerEvent(EEvents.ON_DEPLOY_ATTACK, this);
	}

	protected override void OnEnd()
	{
		// End and interrupt both free the skill lock taken in OnBegin.
		m_skillLockSem.UnlockIfNotFree();
		Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
	}

	protected override void OnInterrupt()
	{
		m_skillLockSem.UnlockIfNotFree();
		Actor.TriggerEvent(EEvents.ON_END_ATTACK, this);
	}

	#region INeedTarget Members

	/// <summary>
	/// Implementation of the INeedTarget interface to receive the target position.
	/// </summary>
	public void SetTarget(Vector3 pos)
	{
		m_targetPos = pos;
	}
	#endregion

	#region ICritical implementation

	/// <summary>
	/// Implements the ICriticalTool.ChangeCriticalChance method.
	/// </summary>
	public void ChangeCriticalChance(float delta)
	{
	}

	#endregion ICritical implementation
}
