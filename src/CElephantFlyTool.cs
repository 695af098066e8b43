using UnityEngine;

public class CElephantFlyTool : CClockedBrainTool
{

	public float m_moveSpeedPerc = 2f;
	/// <summary>
	/// Negative value lowers turning speed while flying.
	/// </summary>
	public float m_turnSpeedPerc = -2f;

	private IRulesSemaphore m_moveSem;
	private IRulesSemaphore m_skillLockSem;	//To lock skills while departure or the landing
	private float m_moveSpeedPercUsed;
	private float m_turnSpeedPercUsed;

	public float m_endDelayArriveSeconds;

	public float m_arriveMoveLockSeconds;

	public float m_departureSeconds;

	private bool m_reducedCollider = false;

	private bool m_isFlying = false;	//Fly check

	public GameObject m_HitCollider;

	#region Move&Turn Accessors

	/// <summary>
	/// Gets or sets if the hippo can arrive.
	/// </summary>
	public bool CanArive
	{
		get;
		set;
	}

	/// <summary>
	/// Gets or sets if the hippo can fly.
	/// </summary>
	public bool CanFly
	{
		get;
		set;
	}
	#endregion

	protected override void Awake()
	{
		base.Awake();
		CanArive = true;
		CanFly = true;
	}

	public void Start()
	{
		//Register a semaphore to lock the movement
		TurnHitCollider(false);
		m_moveSem = Actor.GetRules().GetSemaphore(ERules.MOVE);

		//Another semaphore to lock the skills
		m_skillLockSem = Actor.GetRules().GetSemaphore(ERules.CAST, ERules.ATTACK, ERules.GRAB, ERules.INTERACT, ERules.RIDE, ERules.ROLL, ERules.THROW);

		// The land tool raises this event to bring the boss down.
		Actor.RegisterCallback(EEvents.INTERRUPT_FLY, delegate(EEvents id, object data) {
			StopFly();
		});
	}

	public override bool CanUse()
	{
		return base.CanUse() && Actor.CanAnd(ERules.CAST) && CanFly;
	}

	protected override void OnUse()
	{
		base.OnUse();
	}

	protected override void OnBegin()
	{
		base.OnBegin();
		StartFly();
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		StopFly();
	}

	protected override void OnEnd()
	{
		base.OnEnd();
		StopFly();
	}

	public void StartFly()
	{
		if (!m_isFlying)
		{
			m_isFlying = true;

			//Movement lock
			m_moveSem.LockIfFree();
			// Movement stays locked during the deploy delay, then the speed changes are applied
			// and remembered so landing can undo them.
			CallAsync(m_deployDelay, delegate() {
				m_moveSem.UnlockIfNotFree();

				Actor.m_motorEngine.AffectMoveSpeedByPercentage(m_moveSpeedPerc);
				m_moveSpeedPercUsed += m_moveSpeedPerc;

				Actor.m_motorEngine.AffectTurnSpeedByPercentage(m_turnSpeedPerc);
				m_turnSpeedPercUsed += m_turnSpeedPerc;
			});

			//Skills locked, is turning uninteruptable
			m_skillLockSem.LockIfFree();
			// Skills stay locked for the departure so take off cannot be interrupted.
			CallAsync(m_departureSeconds, delegate() {				
				m_skillLockSem.UnlockIfNotFree();
			});

			Actor.TriggerEvent(EEvents.HIPPO_FLY_BEGIN, this);

			// The controller shrinks to a tenth and becomes a trigger so the flying boss passes
			// over players; landing multiplies it back by ten.
			if (!m_reducedCollider)
			{
				CharacterController colider = Actor.GetComponent<CharacterController>();
				colider.radius /= 10f;
				m_reducedCollider = true;
				colider.isTrigger = true;
			}

			//If we die while flying, would be bad to remain flying..
			Actor.AddStatus(new CStatusInvincible(Actor, m_endDelay + m_endDelayArriveSeconds + m_arriveMoveLockSeconds, false, false));
		}
	}

	/// <summary>
	/// On Update. To ignore all attempts to stop the movement while flying
	/// </summary>
	public void Update()
	{
		// Keeps the actor moving every frame so stop requests have no effect in the air.
		if(m_isFlying)
		{
			Actor.StartMoving();
		}
	}

	public void StopFly()
	{
		if (m_isFlying && CanArive)
		{
			m_isFlying = false;

			Actor.TriggerEvent(EEvents.HIPPO_FLY_END);

			m_skillLockSem.LockIfFree();
			// Speeds are restored only after the arrival delay, then movement is locked and the
			// hit collider is active for m_arriveMoveLockSeconds.
			CallAsync(m_endDelayArriveSeconds, delegate() {
				Actor.m_motorEngine.AffectMoveSpeedByPercentage(-m_moveSpeedPercUsed);
				m_moveSpeedPercUsed = 0f;

				Actor.m_motorEngine.AffectTurnSpeedByPercentage(-m_turnSpeedPerc);
				m_turnSpeedPercUsed = 0f;

				//Seconds when he cannot move after the landing, character binded to the floor
				m_moveSem.LockIfFree();
				TurnHitCollider(m_arriveMoveLockSeconds);
				Actor.TriggerEvent(EEvents.DRAGON_BOSS_FLY_ATTACK_FALL_IMPACT);
				CallAsync(m_arriveMoveLockSeconds, delegate() {

					if (m_reducedCollider)
					{
						CharacterController colider = Actor.GetComponent<CharacterController>();
						colider.radius *= 10f;
						m_reducedCollider = false;
						colider.isTrigger = false;
					}

					m_moveSem.UnlockIfNotFree();
					m_skillLockSem.UnlockIfNotFree();
					EnterCooldown(1f);
					Actor.RemoveStatus<CStatusInvincible>();
				});
			});

			// Cooldown is entered at once and again when the landing lock ends.
			EnterCooldown(1f);
		}
	}

	protected void TurnHitCollider(float seconds)
	{
		TurnHitCollider(true);

		CallAsync(seconds, delegate()
		{
			TurnHitCollider(false);
		});
	}

	protected void TurnHitCollider(bool on)
	{
		if (m_HitCollider != null)
		{
			m_HitCollider.active = on;
			m_HitCollider.GetComponent<CInteractOnCollison>().ClearHitted();
		}
	}
}
