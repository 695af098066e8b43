using UnityEngine;

public class CElephantStopFlyTool : CClockedBrainTool
{
	private IRulesSemaphore m_sem;

	/// <summary>
	/// Gets or sets if the hippo can land
	/// </summary>
	public bool CanArive
	{
		get;
		set;
	}

	protected override void Awake()
	{
		base.Awake();
		CanArive = true;
	}

	public void Start()
	{
		//Another semaphore to lock the skills
		m_sem = Actor.GetSemaphore(ERules.TURN, ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.INTERACT, ERules.RIDE, ERules.ROLL, ERules.THROW, ERules.WALK);
	}

	public override bool CanUse()
	{
		return base.CanUse() && Actor.CanAnd(ERules.CAST) && CanArive;
	}

	/// <summary>
	/// The land tool locks the boss and raises the fly interrupt; the fly tool does the actual
	/// landing.
	/// </summary>
	protected override void OnDeploy()
	{
		m_sem.LockIfFree();
		Actor.TriggerEvent(EEvents.INTERRUPT_FLY);
	}

	/// <summary>
	/// Only frees the lock, so a stop fly already started still goes on.
	/// </summary>
	public override void Interrupt()
	{
		m_sem.UnlockIfNotFree();
	}

	protected override void OnEnd()
	{
		m_sem.UnlockIfNotFree();
	}
}
